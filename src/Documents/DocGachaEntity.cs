/*
 * Groups one gacha document with its per-language texts and its monster groups, and treats them as
 * one editable unit. SetupEntity builds these units from loaded flat lists by matching GachaId,
 * and Create builds a blank one for a new id. Id and status are read from and written to the gacha
 * document. Modified combines the flags of the parts, and ResetModified clears them together.
 * Clone and Copy give the destination freshly built collections of cloned parts, so a copy never
 * shares a dictionary or list with its source. INVALID is a shared placeholder that ToString shows
 * as dashes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Data.ActionData;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// Gacha Document Entity.
	/// </summary>
	public class DocGachaEntity :
		DocBaseEntity,
		ICloneable,
		IComparable
	{

		#region Public Constants

		#endregion

		#region Public Static Fields

		/// <summary>
		/// Shared placeholder built by the static constructor; ToString compares against it to
		/// print dashes.
		/// </summary>
		public static DocGachaEntity				INVALID;

		#endregion

		#region Private Static Fields

		/// <summary>
		/// Orders monster groups by MonsterGroupId ascending, e.g. ids 5, 3, 9 sort to 3, 5, 9;
		/// SetupEntity sorts with it. List.Sort is not stable, so groups with equal ids may end up
		/// in any relative order.
		/// </summary>
		private static Comparison<DocGachaMonsterGroup>	_comparator = delegate(DocGachaMonsterGroup docGachaMonsterGroupA, DocGachaMonsterGroup docGachaMonsterGroupB) {
			return docGachaMonsterGroupA.MonsterGroupId.CompareTo(docGachaMonsterGroupB.MonsterGroupId);
		};

		#endregion

		#region Constructors & Destructor

		/// <summary>
		/// The placeholder holds the invalid gacha document, an empty group list and one text for
		/// the current ToolDataContainer.LanguageCode, so GachaName and ToString lookups on it find a key.
		/// </summary>
		static DocGachaEntity()
		{
			DocGacha									docGacha = DocGacha.INVALID;
			List<DocGachaMonsterGroup>					docGachaMonsterGroupList = CreateGachaMonsterGroupList(-1);
			Dictionary<LanguageCode, DocGachaText>		docGachaTextDictionary = CreateGachaTextDictionary(-1);

			INVALID = new DocGachaEntity() {
				DocGacha = docGacha,
				DocGachaMonsterGroupList = docGachaMonsterGroupList,
				DocGachaTextDictionary = docGachaTextDictionary
			};
		}

		public DocGachaEntity()
		{
		}

		#endregion

		#region Overridden Properties

		/// <summary>
		/// Not stored here but forwarded to DocGacha, so DocGacha must be assigned before Id is
		/// read.
		/// </summary>
		[XmlIgnore]
		public override int							Id { get { return DocGacha.GachaId; } }

		#endregion

		#region Overridden Properties

		/// <summary>
		/// Setting the status writes into the gacha document; while DocGacha is still null, this
		/// throws NullReferenceException.
		/// </summary>
		public override DataStatusCode				DataStatusCode { get { return DocGacha.DataStatusCode; } set {DocGacha.DataStatusCode = value; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Get/Set GachaDocument.
		/// </summary>
		[XmlIgnore]
		public DocGacha								DocGacha { get; set; }

		/// <summary>
		/// Get/Set GachaMonsterGroupDocumentList.
		/// </summary>
		[XmlIgnore]
		public List<DocGachaMonsterGroup>			DocGachaMonsterGroupList { get; set; }

		/// <summary>
		/// Get/Set GachaTextDocumentDictionary.
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocGachaText> DocGachaTextDictionary { get; set; }

		/// <summary>
		/// True if the entity's own flag, the gacha document or any text is marked modified,
		/// returning at the first hit. Only these parts are consulted, not the monster groups.
		/// </summary>
		[XmlIgnore]
		public bool						Modified
		{
			get
			{
				if (base.Modified || this.DocGacha.Modified) {
					return true;
				}
				foreach(KeyValuePair<LanguageCode, DocGachaText> kvp in this.DocGachaTextDictionary) {
					if (kvp.Value.Modified) {
						return true;
					}
				}
				return false;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Get GachaName.
		/// </summary>
		public string				GachaName
		{
			// Throws KeyNotFoundException when no text exists for the current
			// ToolDataContainer.LanguageCode.
			get
			{
				DocGachaText			docGachaText = this.DocGachaTextDictionary[ToolDataContainer.LanguageCode];
				string					gachaName = docGachaText.GachaName;

				return gachaName;
			}
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Clones the text of srcLanguageCode and changes only its language, so name and
		/// description carry over to the new language. A missing source key throws
		/// KeyNotFoundException. A text already stored under languageCode is replaced, not merged.
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			DocGachaText				docGachaText = this.DocGachaTextDictionary[srcLanguageCode];
			DocGachaText				newDocGachaText = (DocGachaText)docGachaText.Clone();

			newDocGachaText.LanguageCode = languageCode;
			this.DocGachaTextDictionary[languageCode] = newDocGachaText;

			return newDocGachaText;
		}

		/// <summary>
		/// Clears the entity flag first, then the document, every monster group and every text, so
		/// a later Modified check starts from cleared parts.
		/// </summary>
		public override void						ResetModified()
		{
			modified = false;
			this.DocGacha.ResetModified();
			foreach(DocGachaMonsterGroup docGachaMonsterGroup in this.DocGachaMonsterGroupList) {
				docGachaMonsterGroup.ResetModified();
			}
			foreach(KeyValuePair<LanguageCode, DocGachaText> kvp in this.DocGachaTextDictionary) {
				kvp.Value.ResetModified();
			}
		}

		#endregion

		#region IComparable Methods

		/// <summary>
		/// Orders by gacha document, then by number of texts, then text by text; the monster groups
		/// take no part in the order.
		/// </summary>
		public int					CompareTo(object obj)
		{
			DocGachaEntity				docGachaEntity = obj as DocGachaEntity;
			DocGacha					docGacha = docGachaEntity.DocGacha;
			int							result;

			// The document is compared first; the texts are compared only when the documents are
			// equal.
			result = DocGacha.CompareTo(docGacha);
			if (result == 0) {
				LanguageCode				languageCode;
				DocGachaText				docGachaText;
				DocGachaText				docGachaTextDst;

				// Fewer texts sorts first: an entity with 2 languages comes before one with 3,
				// whatever their content.
				result = DocGachaTextDictionary.Count.CompareTo(docGachaEntity.DocGachaTextDictionary.Count);
				if (result == 0) {
					foreach(KeyValuePair<LanguageCode, DocGachaText> kvp in DocGachaTextDictionary) {
						languageCode = kvp.Key;
						docGachaText = kvp.Value;
						// Each key of this entity is looked up in the other one, so equal counts
						// with different language sets make this lookup throw
						// KeyNotFoundException.
						docGachaTextDst = docGachaEntity.DocGachaTextDictionary[languageCode];
						result = docGachaText.CompareTo(docGachaTextDst);
						if (result != 0) {
							// The first differing text in this dictionary's enumeration order
							// decides the result.
							break;
						}
					}
				}
			}
			return result;
		}

		#endregion

		#region ICloneable Methods

		/// <summary>
		/// Builds an empty entity and fills it through the static Copy.
		/// </summary>
		public object				Clone()
		{
			DocGachaEntity				docGachaEntity = new DocGachaEntity();

			return Copy(this, docGachaEntity);
		}

		/// <summary>
		/// Overwrites this entity's parts with clones of the argument's parts and returns this; the
		/// argument is the source, not the destination.
		/// </summary>
		public DocGachaEntity		Copy(DocGachaEntity docGachaEntity)
		{
			return Copy(docGachaEntity, this);
		}

		/// <summary>
		/// The new dictionary and list are built from src before dst is touched, so src and dst may
		/// be the same entity. Only DocGacha, the texts and the groups are replaced; any other
		/// state of dst stays as it was.
		/// </summary>
		public static DocGachaEntity	Copy(DocGachaEntity src, DocGachaEntity dst)
		{
			Dictionary<LanguageCode, DocGachaText> docGachaTextDictionary = new Dictionary<LanguageCode, DocGachaText>();

			foreach(KeyValuePair<LanguageCode, DocGachaText> kvp in src.DocGachaTextDictionary) {
				LanguageCode				languageCode = kvp.Key;
				DocGachaText				docGachaText = kvp.Value;

				docGachaTextDictionary.Add(languageCode, (DocGachaText)docGachaText.Clone());
			}

			List<DocGachaMonsterGroup>					docGachaMonsterGroupList = new List<DocGachaMonsterGroup>();
			foreach(DocGachaMonsterGroup docGachaMonsterGroup in src.DocGachaMonsterGroupList) {
				docGachaMonsterGroupList.Add((DocGachaMonsterGroup)docGachaMonsterGroup.Clone());
			}

			dst.DocGacha = (DocGacha)src.DocGacha.Clone();
			dst.DocGachaTextDictionary = docGachaTextDictionary;
			dst.DocGachaMonsterGroupList = docGachaMonsterGroupList;
			return dst;
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Convert to string.
		/// </summary>
		/// <returns>String</returns>
		public override string	ToString()
		{
			// Any entity other than INVALID prints its id padded to four digits and its name in
			// the current language, e.g. id 7 named Fire gives 0007:Fire. Longer ids are not cut,
			// so 12345 stays 12345. A missing text for the current language throws
			// KeyNotFoundException.
			if (this != INVALID) {
				return string.Format("{0:D4}:{1}", DocGacha.GachaId, DocGachaTextDictionary[ToolDataContainer.LanguageCode].GachaName);
			} else {
				return "--------";
			}
		}

		#endregion

		#region Private Static Methods

		/// <summary>
		/// Returns a new empty list on each call, so no two entities share a group list.
		/// </summary>
		private static List<DocGachaMonsterGroup>
								CreateGachaMonsterGroupList(int gachaId)
		{
			List<DocGachaMonsterGroup>docGachaMonsterGroupList = new List<DocGachaMonsterGroup>();

			return docGachaMonsterGroupList;
		}

		/// <summary>
		/// Reads the language at the time of the call. For INVALID this happens once, when the
		/// static constructor runs, and its key does not follow later language changes.
		/// </summary>
		private static Dictionary<LanguageCode, DocGachaText>
								CreateGachaTextDictionary(int gachaId)
		{
			return CreateGachaTextDictionary(gachaId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

		/// <summary>
		/// Adds one New text per listed language. An empty list gives an empty dictionary, and a
		/// repeated code makes Add throw ArgumentException.
		/// </summary>
		private static Dictionary<LanguageCode, DocGachaText>
								CreateGachaTextDictionary(int gachaId, List<LanguageCode> languageCodeList)
		{
			Dictionary<LanguageCode, DocGachaText> docGachaTextDictionary = new Dictionary<LanguageCode, DocGachaText>();
			foreach(LanguageCode languageCode in languageCodeList) {
				DocGachaText				docGachaText = DocGachaText.Create(gachaId, languageCode);

				docGachaTextDictionary.Add(languageCode, docGachaText);
			}
			return docGachaTextDictionary;
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Builds a new gacha with no monster groups and one blank text per requested language, all
		/// marked New. DataStatusCode is assigned after DocGacha in the initializer because the
		/// property forwards to DocGacha.
		/// </summary>
		public static DocGachaEntity	Create(int gachaId, List<LanguageCode> languageCodeList)
		{
			DocGacha					docGacha = DocGacha.Create(gachaId);
			List<DocGachaMonsterGroup>	docGachaMonsterGroupList = CreateGachaMonsterGroupList(gachaId);
			Dictionary<LanguageCode, DocGachaText> docGachaTextDictionary = CreateGachaTextDictionary(gachaId, languageCodeList);

			DocGachaEntity				docGachaEntity = new DocGachaEntity() {
				DocGacha = docGacha,
				DataStatusCode = DataStatusCode.New,
				DocGachaTextDictionary = docGachaTextDictionary,
				DocGachaMonsterGroupList = docGachaMonsterGroupList
			};

			return docGachaEntity;
		}

		/// <summary>
		/// Returns one entity per gacha, in input order, joining texts and monster groups by
		/// GachaId. The input documents go into the entities as they are, without cloning.
		/// DataStatusCode stays whatever each document already holds. Texts and groups whose
		/// GachaId matches no gacha are dropped.
		/// </summary>
		public static List<DocGachaEntity>	SetupEntity(List<DocGacha> docGachaList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary, List<DocGachaMonsterGroup> docGachaMonsterGroupList)
		{
			List<DocGachaEntity> docGachaEntityList = new List<DocGachaEntity>();

			foreach(DocGacha docGacha in docGachaList) {
				int gachaId = docGacha.GachaId;
				Dictionary<LanguageCode, DocGachaText> docGachaTextDictionary = new Dictionary<LanguageCode, DocGachaText>();
				// Every language's text list is scanned for each gacha, and each match is keyed by
				// its own LanguageCode rather than by the outer key. Two matches with the same
				// LanguageCode make Add throw ArgumentException. A gacha with no text gets an
				// empty dictionary, on which GachaName and ToString throw.
				foreach(KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary) {
					DocMonsterDashText docMonsterDashText = kvp.Value;
					foreach(DocGachaText docGachaText in docMonsterDashText.DocGachaTextList) {
						if (docGachaText.GachaId == gachaId) {
							docGachaTextDictionary.Add(docGachaText.LanguageCode, docGachaText);
						}
					}
				}
				List<DocGachaMonsterGroup> select_docGachaMonsterGroupList = new List<DocGachaMonsterGroup>();
				foreach(DocGachaMonsterGroup docGachaMonsterGroup in docGachaMonsterGroupList) {
					if (docGachaMonsterGroup.GachaId == gachaId) {
						select_docGachaMonsterGroupList.Add(docGachaMonsterGroup);
					}
				}
				// Example: groups of gacha 1 with MonsterGroupId 5 and 3 end up as 3, 5, and a
				// gacha with no groups keeps an empty list.
				select_docGachaMonsterGroupList.Sort(_comparator);
				DocGachaEntity			docGachaEntity = new DocGachaEntity() {
					DocGacha = docGacha,
					DocGachaTextDictionary = docGachaTextDictionary,
					DocGachaMonsterGroupList = select_docGachaMonsterGroupList
				};

				docGachaEntityList.Add(docGachaEntity);
			}

			return docGachaEntityList;
		}

		#endregion

		#region Structures

		#endregion

	}
}
