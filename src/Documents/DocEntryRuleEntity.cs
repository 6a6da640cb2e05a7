/*
 * Joins one entry rule's core record with its per-language text records so the tool can edit them
 * as one unit. Id and DataStatusCode live on the core rule, and change tracking and ResetModified
 * cover the entity, the core and each text. New entities come from Create, and loaded ones from
 * SetupEntity, which matches texts from every language container to rules by id. Copies clone the
 * core and every text into a new dictionary, and EntryRuleName and ToString read the text for the
 * tool's current language.
 */
namespace Gallerex.MonsterDash.Documents{
	using System;
	using System.Collections.Generic;
	using Gallerex.MonsterDash.Data;
	using Gallerex.Sdk;
	using Gallerex.Sdk.Codes;
	using System.Xml.Serialization;
	using Gallerex.Sdk.Documents;
	using Gallerex.Sdk.Util;

	/// <summary>
	/// OṔ[OЖԂ<OLXg悤C\DocEntryRulẼRNV
	/// <br/>DocEntryRule(Core) + DocEntryRuleText(Text)
	/// </summary>
	public class DocEntryRuleEntity : DocBaseEntity, ICloneable, IComparable
	{
		public static DocEntryRuleEntity INVALID;
		/// <summary>
		/// Runs once at type initialization, so the sentinel's single text uses the language the
		/// tool has selected at that time.
		/// </summary>
		static DocEntryRuleEntity(){
			DocEntryRule _entryRule = DocEntryRule.INVALID;
			Dictionary<LanguageCode, DocEntryRuleText> _entryRuleTextDictionary = CreateEntryRuleTextDictionary(-1);
			INVALID = new DocEntryRuleEntity() {DocEntryRule = _entryRule, DocEntryRuleTextDictionary = _entryRuleTextDictionary};
		}


	    #region Property
		/// <summary>
		/// CD<br/>
		/// DocEntryRuleEntity.Idɂ́ADocEntryRule.EntryRuleIdĂ
		/// </summary>
		[XmlIgnore]
		override public int Id{
			get { return DocEntryRule.EntryRuleId; }
		}

		/// <summary>
		/// f[^Xe[^X
		/// </summary>
		override public DataStatusCode DataStatusCode
		{
			// Both accessors forward to the core rule, so the DocEntryRule property must be
			// assigned before the status is read or written.
			get { return DocEntryRule.DataStatusCode; }
			set { DocEntryRule.DataStatusCode = value; }
		}
			
		/// <summary>
		/// COA
		/// </summary>
		[XmlIgnore]

		public DocEntryRule DocEntryRule { get; set; }

		/// <summary>
		/// TextԂ<COꖈ̃Ze[W
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocEntryRuleText> DocEntryRuleTextDictionary { get; set; }

		/// <summary>
		/// ύX邩擾B
		/// <br/>
		/// colUłȂAꂩƂύXꂠLȂtag:preserve
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get
			{
				// Short-circuits at the first modified part; when the dictionary is empty only the
				// entity and core flags decide.
				if (base.Modified || DocEntryRule.Modified){
					return true;
				}

				foreach( KeyValuePair<LanguageCode, DocEntryRuleText> entry in DocEntryRuleTextDictionary )
				{
					if (entry.Value.Modified == true)
					{
						return true;
					}
				}

				return false;
			}
		}


		/// <summary>
		/// GgȂ̂ő֍sɐݒ肷<br/>
		/// entry_rule_namêݎ擾
		/// </summary>
		public string EntryRuleName
		{
			get
			{
				// Throws when the current language has no text, as on an entity that SetupEntity
				// built from a rule with no matching texts.
				DocEntryRuleText docEntryRuleText = DocEntryRuleTextDictionary[ToolDataContainer.LanguageCode];
				string EntryRuleName = docEntryRuleText.EntryRuleName;
				return EntryRuleName;
			}
		}
		#endregion


		#region Method

		/// <summary>
		/// srcLanguageCodeI΂̃eLXglŁAlanguageCodeɑΉVKɒǉB<br/>
		/// ɂ݂qꍇ͏㏑B
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			// srcLanguageCode must already exist in the dictionary. The clone gets the new
			// language before it is stored, and the indexer replaces any text already held for
			// languageCode.
			DocEntryRuleText docEntryRuleText = DocEntryRuleTextDictionary[srcLanguageCode];
			DocEntryRuleText newDocEntryRuleText = docEntryRuleText.Clone() as DocEntryRuleText;
			newDocEntryRuleText.LanguageCode = languageCode;
			DocEntryRuleTextDictionary[languageCode] = newDocEntryRuleText;
			return newDocEntryRuleText;
		}

		/// <summary>
		/// eplXgCufBNVmvɎgpB
		/// </summary>
		public override void ResetModified()
		{
			// Resets the entity, the core and every text, so Modified reads false afterwards until
			// something is edited again.
			this.modified = false;
			this.DocEntryRule.ResetModified();
			foreach( KeyValuePair<LanguageCode, DocEntryRuleText> entry in DocEntryRuleTextDictionary )
			{
				entry.Value.ResetModified();
			}
		}

		#endregion


		#region IComparable
		/// <summary>
		/// Orders by the core rule's id, so entities sort the same way their rules do.
		/// </summary>
		public int CompareTo(object obj)
		{
			DocEntryRuleEntity comp = obj as DocEntryRuleEntity;
			return Id.CompareTo(comp.Id);
		}
		#endregion

		#region ICloneable
		public Object Clone()
		{
			DocEntryRuleEntity docEntryRuleEntity = new DocEntryRuleEntity();
			return Copy(this, docEntryRuleEntity);
		}

		/// <summary>
		/// jЂ̃CX^XɕϐlRs[B
		/// </summary>
		public DocEntryRuleEntity Copy(DocEntryRuleEntity docEntryRuleEntity)
		{
			return Copy(docEntryRuleEntity, this);
		}

		/// <summary>
		/// моCX^Xɕ(`ȂłRs[)
		/// </summary>
		public static DocEntryRuleEntity Copy(DocEntryRuleEntity src, DocEntryRuleEntity dst)
		{
			// Texts are cloned into a new dictionary, so dst gets its own text instances; only the
			// core and the texts are set on dst.
			Dictionary<LanguageCode, DocEntryRuleText> docEntryRuleTextDictionary = new Dictionary<LanguageCode, DocEntryRuleText>();
			foreach( KeyValuePair<LanguageCode, DocEntryRuleText> entry in src.DocEntryRuleTextDictionary )
			{
				LanguageCode key = entry.Key;
				DocEntryRuleText value = entry.Value;
				docEntryRuleTextDictionary.Add(key, value.Clone() as DocEntryRuleText);
			}
			dst.DocEntryRule = src.DocEntryRule.Clone() as DocEntryRule;
			dst.DocEntryRuleTextDictionary = docEntryRuleTextDictionary;
			return dst;
		}
		#endregion

		#region Object
		public override string ToString()
		{
			// Reference comparison: only the shared INVALID prints dashes. Rule 3 named Open
			// prints as 0003:Open.
			if(this != INVALID){
				return string.Format("{0:D4}:{1}", DocEntryRule.EntryRuleId, DocEntryRuleTextDictionary[ToolDataContainer.LanguageCode].EntryRuleName);
			} else {
				return "--------";
			}
		}
		#endregion

		#region ݖp

		/// <summary>
		/// CD𖄂߂ĐVKɃeLXglȂCX^XB
		/// </summary>
		private static Dictionary<LanguageCode, DocEntryRuleText> CreateEntryRuleTextDictionary(int entryRuleId)
		{
			// Only the static constructor calls this, defaulting to the tool's current language.
			List<LanguageCode> languageCodeList = new List<LanguageCode> {
				ToolDataContainer.LanguageCode
			};
			return  CreateEntryRuleTextDictionary(entryRuleId, languageCodeList);
		}

		private static Dictionary<LanguageCode, DocEntryRuleText> CreateEntryRuleTextDictionary(int entryRuleId, List<LanguageCode> languageCodeList)
		{
			// eLXgʂ̃CX^X
			Dictionary<LanguageCode, DocEntryRuleText> docEntryRuleTextDictionary = new Dictionary<LanguageCode, DocEntryRuleText>();
			foreach (LanguageCode languageCode in languageCodeList) {
				// Each text starts as New with the given id, so all languages stay keyed to the
				// same rule id.
				DocEntryRuleText docEntryRuleText = DocEntryRuleText.Create(entryRuleId, languageCode);
				docEntryRuleTextDictionary.Add(languageCode, docEntryRuleText);
			}
			return docEntryRuleTextDictionary;
		}

		/// <summary>
		/// VKعʂ̓邩init_xmlOp̃CX^XB
		/// </summary>
		public static DocEntryRuleEntity Create(int entryRuleId, List<LanguageCode> languageCodeList)
		{
			// Both the core rule and every text receive entryRuleId, and the entity is marked New
			// for its first store.
			DocEntryRule docEntryRule = DocEntryRule.Create(entryRuleId);
			Dictionary<LanguageCode, DocEntryRuleText> docEntryRuleTextDictionary = CreateEntryRuleTextDictionary(entryRuleId, languageCodeList);
			// DocEntryRule is assigned before DataStatusCode because the status setter writes
			// through to the core; in the other order it would meet a null core.
			DocEntryRuleEntity docEntryRuleEntity = new DocEntryRuleEntity() {
				DocEntryRule = docEntryRule,
				DataStatusCode = DataStatusCode.New,
				DocEntryRuleTextDictionary = docEntryRuleTextDictionary
			};

			return docEntryRuleEntity;
		}

		/// <summary>
		/// DocMonsterDash   Ɋi[ꂽeۂDocEntryRule, DocEntryRuleTextGGeXgɕϊB
		/// </summary>
		public static List<DocEntryRuleEntity> SetupEntity(List<DocEntryRule> docEntryRuleList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{

			List<DocEntryRuleEntity> docEntryRuleEntityList = new List<DocEntryRuleEntity>();

			foreach( DocEntryRule docEntryRule in docEntryRuleList ) {

				// A new dictionary for each rule; Add throws if two texts for this rule carry the
				// same LanguageCode.
				Dictionary<LanguageCode, DocEntryRuleText> docEntryRuleTextDictionary = new Dictionary<LanguageCode, DocEntryRuleText>();

				int entryRuleId = docEntryRule.EntryRuleId;
				// Scans all texts of all languages for each rule, so cost grows with rules times
				// texts; a rule with no matching text ends up with an empty dictionary.
				foreach( KeyValuePair<LanguageCode, DocMonsterDashText> entry1 in docMonsterDashTextDictionary ) {
					DocMonsterDashText docMonsterDashText = entry1.Value;
					foreach( DocEntryRuleText docEntryRuleText in docMonsterDashText.DocEntryRuleTextList ) {
						if( docEntryRuleText.EntryRuleId == entryRuleId ) {
							docEntryRuleTextDictionary.Add(docEntryRuleText.LanguageCode, docEntryRuleText);
						}
					}
				}

				// Status is not set, so the entity shows whatever status the loaded core rule
				// carries.
				DocEntryRuleEntity docEntryRuleEntity = new DocEntryRuleEntity() {
						DocEntryRule = docEntryRule,
						DocEntryRuleTextDictionary = docEntryRuleTextDictionary
					};
				docEntryRuleEntityList.Add(docEntryRuleEntity);
			}

			return docEntryRuleEntityList;
		}
		#endregion
	}
}
