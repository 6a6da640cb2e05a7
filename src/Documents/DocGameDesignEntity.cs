/*
 * Binds a game design document to its per-language texts so they can be handled as one object.
 * Loaded data arrives through SetupEntity, which matches texts to documents by GameDesignId.
 * Create makes a fresh unit with a blank text for each requested language. The entity stores no id
 * or status of its own but forwards both to the document. It reports Modified when the entity, the
 * document or any text is marked, and ResetModified clears all three. Clone and Copy replace the
 * destination's document and dictionary with clones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Data.ActionData;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// GameDesign Document Entity.
	/// </summary>
	public class DocGameDesignEntity :
		DocBaseEntity,
		ICloneable,
		IComparable
	{

		#region Public Constants

		#endregion

		#region Public Static Fields

		/// <summary>
		/// Placeholder that ToString shows as dashes.
		/// </summary>
		public static DocGameDesignEntity	INVALID;

		#endregion

		#region Private Static Fields

		#endregion

		#region Constructors & Destructor

		/// <summary>
		/// The placeholder gets one text for the current ToolDataContainer.LanguageCode so name lookups on
		/// it find a key.
		/// </summary>
		static DocGameDesignEntity()
		{
			// DocGameDesign.INVALID is shared by reference with this placeholder.
			DocGameDesign						docGameDesign = DocGameDesign.INVALID;
			Dictionary<LanguageCode, DocGameDesignText>		docGameDesignTextDictionary = CreateGameDesignTextDictionary(-1);

			INVALID = new DocGameDesignEntity() {
				DocGameDesign = docGameDesign,
				DocGameDesignTextDictionary = docGameDesignTextDictionary
			};
		}

		public DocGameDesignEntity()
		{
		}

		#endregion

		#region Overridden Properties

		/// <summary>
		/// Read from DocGameDesign, so while the document is null, both Id and DataStatusCode throw
		/// NullReferenceException.
		/// </summary>
		[XmlIgnore]
		public override int					Id { get { return DocGameDesign.GameDesignId; } }

		#endregion

		#region Overridden Properties

		public override DataStatusCode		DataStatusCode { get { return DocGameDesign.DataStatusCode; } set {DocGameDesign.DataStatusCode = value; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Get/Set GameDesignDocument.
		/// </summary>
		[XmlIgnore]
		public DocGameDesign				DocGameDesign { get; set; }

		/// <summary>
		/// Get/Set GameDesignTextDocumentDictionary.
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocGameDesignText> DocGameDesignTextDictionary { get; set; }

		/// <summary>
		/// Checks the entity flag, then the document, then the texts in dictionary order, and stops
		/// at the first one that is set.
		/// </summary>
		[XmlIgnore]
		public bool							Modified
		{
			get
			{
				if (base.Modified || this.DocGameDesign.Modified) {
					return true;
				}
				foreach(KeyValuePair<LanguageCode, DocGameDesignText> kvp in this.DocGameDesignTextDictionary) {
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
		/// Get GameDesignName.
		/// </summary>
		public string						GameDesignName
		{
			get
			{
				// Throws KeyNotFoundException when no text exists for the current
				// ToolDataContainer.LanguageCode.
				DocGameDesignText				docGameDesignText = this.DocGameDesignTextDictionary[ToolDataContainer.LanguageCode];
				string							gameDesignName = docGameDesignText.GameDesignName;

				return gameDesignName;
			}
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Seeds a new language with a clone of an existing text, changing only its LanguageCode.
		/// Throws KeyNotFoundException when srcLanguageCode has no text, and overwrites any text
		/// already stored for languageCode.
		/// </summary>
		public override DocBaseText	AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			DocGameDesignText			docGameDesignText = this.DocGameDesignTextDictionary[srcLanguageCode];
			DocGameDesignText			newDocGameDesignText = (DocGameDesignText)docGameDesignText.Clone();

			newDocGameDesignText.LanguageCode = languageCode;
			this.DocGameDesignTextDictionary[languageCode] = newDocGameDesignText;

			return newDocGameDesignText;
		}

		/// <summary>
		/// Clears the entity flag, the document and every text, the same parts that Modified
		/// checks.
		/// </summary>
		public override void					ResetModified()
		{
			modified = false;
			this.DocGameDesign.ResetModified();
			foreach(KeyValuePair<LanguageCode, DocGameDesignText> kvp in this.DocGameDesignTextDictionary) {
				kvp.Value.ResetModified();
			}
		}

		#endregion

		#region IComparable Methods

		/// <summary>
		/// Compares document ids only, so entities with the same id but different texts compare
		/// equal.
		/// </summary>
		public int					CompareTo(object obj)
		{
			DocGameDesignEntity		docGameDesignEntity = obj as DocGameDesignEntity;

			return Id.CompareTo(docGameDesignEntity.Id);
		}

		#endregion

		#region ICloneable Methods

		public object				Clone()
		{
			DocGameDesignEntity		docGameDesignEntity = new DocGameDesignEntity();

			return Copy(this, docGameDesignEntity);
		}

		public DocGameDesignEntity	Copy(DocGameDesignEntity docGameDesignEntity)
		{
			return Copy(docGameDesignEntity, this);
		}

		/// <summary>
		/// The new dictionary is filled from src before dst is assigned, so src and dst may be the
		/// same entity. Only the document and the texts of dst are replaced.
		/// </summary>
		public static DocGameDesignEntity	Copy(DocGameDesignEntity src, DocGameDesignEntity dst)
		{
			Dictionary<LanguageCode, DocGameDesignText> docGameDesignTextDictionary = new Dictionary<LanguageCode, DocGameDesignText>();

			foreach(KeyValuePair<LanguageCode, DocGameDesignText> kvp in src.DocGameDesignTextDictionary) {
				LanguageCode				languageCode = kvp.Key;
				DocGameDesignText			docGameDesignText = kvp.Value;

				docGameDesignTextDictionary.Add(languageCode, (DocGameDesignText)docGameDesignText.Clone());
			}

			dst.DocGameDesign = (DocGameDesign)src.DocGameDesign.Clone();
			dst.DocGameDesignTextDictionary = docGameDesignTextDictionary;
			return dst;
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Convert to string.
		/// </summary>
		/// <returns>String</returns>
		public override string		ToString()
		{
			// Prints the id padded to four digits and the name in the current language, e.g. id 42
			// named Arena gives 0042:Arena. A missing text for that language throws
			// KeyNotFoundException.
			if (this != INVALID) {
				return string.Format("{0:D4}:{1}", DocGameDesign.GameDesignId, DocGameDesignTextDictionary[ToolDataContainer.LanguageCode].GameDesignName);
			} else {
				return "--------";
			}
		}

		#endregion

		#region Private Static Methods

		private static Dictionary<LanguageCode, DocGameDesignText>
									CreateGameDesignTextDictionary(int gameDesignId)
		{
			// Reads the language at call time; for INVALID this is once, when the static
			// constructor runs.
			return CreateGameDesignTextDictionary(gameDesignId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

		private static Dictionary<LanguageCode, DocGameDesignText>
									CreateGameDesignTextDictionary(int gameDesignId, List<LanguageCode> languageCodeList)
		{
			Dictionary<LanguageCode, DocGameDesignText> docGameDesignTextDictionary = new Dictionary<LanguageCode, DocGameDesignText>();
			// A repeated language code makes Add throw ArgumentException, and an empty list yields
			// no texts.
			foreach(LanguageCode languageCode in languageCodeList) {
				DocGameDesignText			docGameDesignText = DocGameDesignText.Create(gameDesignId, languageCode);

				docGameDesignTextDictionary.Add(languageCode, docGameDesignText);
			}
			return docGameDesignTextDictionary;
		}

		#endregion

		#region Static Methods

		public static DocGameDesignEntity	Create(int gameDesignId, List<LanguageCode> languageCodeList)
		{
			DocGameDesign				docGameDesign = DocGameDesign.Create(gameDesignId);
			Dictionary<LanguageCode, DocGameDesignText> docGameDesignTextDictionary = CreateGameDesignTextDictionary(gameDesignId, languageCodeList);

			// DocGameDesign must come before DataStatusCode in the initializer, since the status
			// setter writes into the document.
			DocGameDesignEntity		docGameDesignEntity = new DocGameDesignEntity() {
				DocGameDesign = docGameDesign,
				DataStatusCode = DataStatusCode.New,
				DocGameDesignTextDictionary = docGameDesignTextDictionary
			};

			return docGameDesignEntity;
		}

		/// <summary>
		/// Returns one entity per document, in input order. The input documents are used as they
		/// are, not cloned. Texts whose GameDesignId matches no document are dropped.
		/// </summary>
		public static List<DocGameDesignEntity>	SetupEntity(List<DocGameDesign> docGameDesignList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			List<DocGameDesignEntity> docGameDesignEntityList = new List<DocGameDesignEntity>();

			foreach(DocGameDesign docGameDesign in docGameDesignList) {
				Dictionary<LanguageCode, DocGameDesignText>	docGameDesignTextDictionary = new Dictionary<LanguageCode, DocGameDesignText>();
				int					gameDesignId = docGameDesign.GameDesignId;

				foreach(KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary) {
					DocMonsterDashText			docMonsterDashText = kvp.Value;
					foreach(DocGameDesignText docGameDesignText in docMonsterDashText.DocGameDesignTextList) {
						if (docGameDesignText.GameDesignId == gameDesignId) {
							// Each match is keyed by its own LanguageCode, so two matching texts
							// with the same code make Add throw ArgumentException. A document with
							// no match keeps an empty dictionary, on which GameDesignName throws.
							docGameDesignTextDictionary.Add(docGameDesignText.LanguageCode, docGameDesignText);
						}
					}
				}
				DocGameDesignEntity		docGameDesignEntity = new DocGameDesignEntity() {
					DocGameDesign = docGameDesign,
					DocGameDesignTextDictionary = docGameDesignTextDictionary
				};

				docGameDesignEntityList.Add(docGameDesignEntity);
			}

			return docGameDesignEntityList;
		}

		#endregion
	}
}
