/*
 * Joins one campaign's core record with its per-language text records and presents them as a
 * single editable unit. Id and DataStatusCode pass through to the core record, while Modified and
 * ResetModified span the entity, the core and every text. Entities come from Create for new
 * campaigns or from SetupEntity, which groups already loaded texts by campaign id. Clone and Copy
 * rebuild the text dictionary from cloned texts and clone the core, and CampaignName and ToString
 * read the text for the tool's current language.
 */
namespace Gallerex.MonsterDash.Documents
{
	using System;
	using System.Collections.Generic;
	using Gallerex.MonsterDash.Data;
	using Gallerex.Sdk;
	using Gallerex.Sdk.Codes;
	using Gallerex.Sdk.Documents;
	using System.Xml.Serialization;

	/// <summary>
	/// OṔ[OЖԂ<O̎QƂ悤HɊgĂ܂B
	/// <br/>DocCampaign(Core) + DocCampaignText(Text)
	/// </summary>
	public class DocCampaignEntity : DocBaseEntity, ICloneable, IComparable
	{
		public static DocCampaignEntity INVALID;
		/// <summary>
		/// Built at type initialization from the core sentinel and a single text with id -1 for
		/// whatever language the tool is using at that moment.
		/// </summary>
		static DocCampaignEntity(){
			DocCampaign _campaign = DocCampaign.INVALID;
			Dictionary<LanguageCode, DocCampaignText> _campaignTextDictionary = CreateCampaignTextDictionary(-1);
			INVALID = new DocCampaignEntity() {DocCampaign = _campaign, DocCampaignTextDictionary = _campaignTextDictionary};
		}


	    #region Property
		/// <summary>
		/// CD<br/>
		/// DocCampaignEntity.Idɂ́ADocCampaign.CampaignIdĂ
		/// </summary>
		[XmlIgnore]
		override public int Id{
			get { return DocCampaign.CampaignId; }
		}

		/// <summary>
		/// f[^Xe[^X
		/// </summary>
		override public DataStatusCode DataStatusCode
		{
			// No status is kept on the entity itself; both accessors forward to the core record,
			// so DocCampaign must be set before either is used.
			get { return DocCampaign.DataStatusCode; }
			set { DocCampaign.DataStatusCode = value; }
		}
			
		/// <summary>
		/// COA
		/// </summary>
		[XmlIgnore]

		public DocCampaign DocCampaign { get; set; }

		/// <summary>
		/// TextԂ<COꖈ̃Ze[W
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocCampaignText> DocCampaignTextDictionary { get; set; }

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
				// Returns at the first modified part; with an empty text dictionary only the
				// entity and core flags count.
				if (base.Modified || DocCampaign.Modified){
					return true;
				}

				foreach( KeyValuePair<LanguageCode, DocCampaignText> entry in DocCampaignTextDictionary )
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
		/// campaign_namêݎ擾
		/// </summary>
		public string CampaignName
		{
			get
			{
				// The indexer throws when no text exists for the current language, for example on
				// an entity that SetupEntity built from a campaign with no matching texts.
				DocCampaignText docCampaignText = DocCampaignTextDictionary[ToolDataContainer.LanguageCode];
				string campaignName = docCampaignText.CampaignName;
				return campaignName;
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
			// The source language must already be present. The clone is relabelled before it is
			// stored, and the indexer assignment replaces any existing text for languageCode
			// instead of throwing.
			DocCampaignText docCampaignText = DocCampaignTextDictionary[srcLanguageCode];
			DocCampaignText newDocCampaignText = docCampaignText.Clone() as DocCampaignText;
			newDocCampaignText.LanguageCode = languageCode;
			DocCampaignTextDictionary[languageCode] = newDocCampaignText;
			return newDocCampaignText;
		}

		/// <summary>
		/// eplXgCufBNVmvɎgpB
		/// </summary>
		public override void ResetModified()
		{
			// Clears the flags at all three levels, so Modified reads false until the next edit.
			this.modified = false;
			this.DocCampaign.ResetModified();
			foreach( KeyValuePair<LanguageCode, DocCampaignText> entry in DocCampaignTextDictionary )
			{
				entry.Value.ResetModified();
			}
		}

		#endregion


		#region IComparable
		public int CompareTo(object obj)
		{
			DocCampaignEntity comp = obj as DocCampaignEntity;
			return Id.CompareTo(comp.Id);
		}
		#endregion

		#region ICloneable
		public Object Clone()
		{
			DocCampaignEntity docCampaignEntity = new DocCampaignEntity();
			return Copy(this, docCampaignEntity);
		}

		/// <summary>
		/// jЂ̃CX^XɕϐlRs[B
		/// </summary>
		public DocCampaignEntity Copy(DocCampaignEntity docCampaignEntity)
		{
			return Copy(docCampaignEntity, this);
		}

		/// <summary>
		/// моCX^Xɕ(`ȂłRs[)
		/// </summary>
		public static DocCampaignEntity Copy(DocCampaignEntity src, DocCampaignEntity dst)
		{
			// Each text is cloned into a new dictionary, so the copy holds its own text instances;
			// only the core and the texts are set, and any other state on dst stays as it was.
			Dictionary<LanguageCode, DocCampaignText> docCampaignTextDictionary = new Dictionary<LanguageCode, DocCampaignText>();
			foreach( KeyValuePair<LanguageCode, DocCampaignText> entry in src.DocCampaignTextDictionary )
			{
				LanguageCode key = entry.Key;
				DocCampaignText value = entry.Value;
				docCampaignTextDictionary.Add(key, value.Clone() as DocCampaignText);
			}
			dst.DocCampaign = src.DocCampaign.Clone() as DocCampaign;
			dst.DocCampaignTextDictionary = docCampaignTextDictionary;
			return dst;
		}
		#endregion

		#region Object
		public override string ToString()
		{
			if(this != INVALID){
				// Compares by reference, so only the shared INVALID instance prints dashes; any
				// other entity needs a text for the current language. Id 12 named Spring prints as
				// 0012:Spring.
				return string.Format("{0:D4}:{1}", DocCampaign.CampaignId, DocCampaignTextDictionary[ToolDataContainer.LanguageCode].CampaignName);
			} else {
				return "--------";
			}
		}
		#endregion

		#region ݖp

		/// <summary>
		/// CD𖄂߂ĐVKɃeLXglȂCX^XB
		/// </summary>
		private static Dictionary<LanguageCode, DocCampaignText> CreateCampaignTextDictionary(int campaignId)
		{
			List<LanguageCode> languageCodeList = new List<LanguageCode> {
				ToolDataContainer.LanguageCode
			};
			return  CreateCampaignTextDictionary(campaignId, languageCodeList);
		}

		private static Dictionary<LanguageCode, DocCampaignText> CreateCampaignTextDictionary(int campaignId, List<LanguageCode> languageCodeList)
		{
			// eLXgʂ̃CX^X
			Dictionary<LanguageCode, DocCampaignText> docCampaignTextDictionary = new Dictionary<LanguageCode, DocCampaignText>();
			foreach (LanguageCode languageCode in languageCodeList) {
				DocCampaignText docCampaignText = DocCampaignText.Create(campaignId, languageCode);
				docCampaignTextDictionary.Add(languageCode, docCampaignText);
			}
			return docCampaignTextDictionary;
		}

		/// <summary>
		/// VKعʂ̓邩init_xmlOp̃CX^XB
		/// </summary>
		public static DocCampaignEntity Create(int campaignId, List<LanguageCode> languageCodeList)
		{
			// The campaign and all its texts share campaignId and start as New.
			DocCampaign docCampaign = DocCampaign.Create(campaignId);
			Dictionary<LanguageCode, DocCampaignText> docCampaignTextDictionary = CreateCampaignTextDictionary(campaignId, languageCodeList);
			// Initializer order matters here: the DataStatusCode setter forwards to the core, so
			// the core has to be assigned first or the status write would hit a null DocCampaign.
			DocCampaignEntity docCampaignEntity = new DocCampaignEntity() {
				DocCampaign = docCampaign,
				DataStatusCode = DataStatusCode.New,
				DocCampaignTextDictionary = docCampaignTextDictionary
			};

			return docCampaignEntity;
		}

		/// <summary>
		/// DocMonsterDash   Ɋi[ꂽeۂDocCampaign, DocCampaignTextGGeXgɕϊB
		/// </summary>
		public static List<DocCampaignEntity> SetupEntity(List<DocCampaign> docCampaignList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{

			List<DocCampaignEntity> docCampaignEntityList = new List<DocCampaignEntity>();

			foreach( DocCampaign docCampaign in docCampaignList ) {

				// A fresh dictionary for each campaign; texts are keyed by their own LanguageCode,
				// and Add throws if two texts for this campaign carry the same language.
				Dictionary<LanguageCode, DocCampaignText> docCampaignTextDictionary = new Dictionary<LanguageCode, DocCampaignText>();

				int campaignId = docCampaign.CampaignId;
				// Every text of every language container is scanned for each campaign, so work
				// grows with campaigns times texts; a campaign without matches gets an empty
				// dictionary.
				foreach( KeyValuePair<LanguageCode, DocMonsterDashText> entry1 in docMonsterDashTextDictionary ) {
					DocMonsterDashText docMonsterDashText = entry1.Value;
					foreach( DocCampaignText docCampaignText in docMonsterDashText.DocCampaignTextList ) {
						if( docCampaignText.CampaignId == campaignId ) {
							docCampaignTextDictionary.Add(docCampaignText.LanguageCode, docCampaignText);
						}
					}
				}

				// No status is set here, so the entity reports whatever status the loaded core
				// record already has.
				DocCampaignEntity docCampaignEntity = new DocCampaignEntity() {
						DocCampaign = docCampaign,
						DocCampaignTextDictionary = docCampaignTextDictionary
					};
				docCampaignEntityList.Add(docCampaignEntity);
			}

			return docCampaignEntityList;
		}
		#endregion
	}
}
