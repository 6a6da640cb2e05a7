/*
 * Wraps one game balance document and its texts per language as a unit for editing. SetupEntity
 * joins loaded documents with the texts whose GameBalanceId matches, and Create builds a new unit
 * with blank texts. Id and DataStatusCode are forwarded to the document. Modified combines the
 * entity, document and text flags, and ResetModified clears all three. Copy hands the destination
 * a cloned document and a new dictionary of cloned texts.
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
	/// GameBalance Document Entity.
	/// </summary>
	public class DocGameBalanceEntity :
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
		public static DocGameBalanceEntity	INVALID;

		#endregion

		#region Private Static Fields

		#endregion

		#region Constructors & Destructor

		/// <summary>
		/// The placeholder gets one text for the current ToolDataContainer.LanguageCode so name lookups on
		/// it find a key.
		/// </summary>
		static DocGameBalanceEntity()
		{
			// The placeholder holds DocGameBalance.INVALID itself, not a copy of it.
			DocGameBalance						docGameBalance = DocGameBalance.INVALID;
			Dictionary<LanguageCode, DocGameBalanceText>		docGameBalanceTextDictionary = CreateGameBalanceTextDictionary(-1);

			INVALID = new DocGameBalanceEntity() {
				DocGameBalance = docGameBalance,
				DocGameBalanceTextDictionary = docGameBalanceTextDictionary
			};
		}

		public DocGameBalanceEntity()
		{
		}

		#endregion

		#region Overridden Properties

		/// <summary>
		/// Forwarded to DocGameBalance, which must be set before Id or DataStatusCode is used.
		/// </summary>
		[XmlIgnore]
		public override int					Id { get { return DocGameBalance.GameBalanceId; } }

		#endregion

		#region Overridden Properties

		public override DataStatusCode		DataStatusCode { get { return DocGameBalance.DataStatusCode; } set {DocGameBalance.DataStatusCode = value; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Get/Set GameBalanceDocument.
		/// </summary>
		[XmlIgnore]
		public DocGameBalance				DocGameBalance { get; set; }

		/// <summary>
		/// Get/Set GameBalanceTextDocumentDictionary.
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocGameBalanceText> DocGameBalanceTextDictionary { get; set; }

		/// <summary>
		/// True at the first modified part found: the entity's own flag, then the document, then
		/// each text in dictionary order.
		/// </summary>
		[XmlIgnore]
		public bool							Modified
		{
			get
			{
				if (base.Modified || this.DocGameBalance.Modified) {
					return true;
				}
				foreach(KeyValuePair<LanguageCode, DocGameBalanceText> kvp in this.DocGameBalanceTextDictionary) {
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
		/// Get GameBalanceName.
		/// </summary>
		public string						GameBalanceName
		{
			get
			{
				// Throws KeyNotFoundException when no text exists for the current
				// ToolDataContainer.LanguageCode.
				DocGameBalanceText				docGameBalanceText = this.DocGameBalanceTextDictionary[ToolDataContainer.LanguageCode];
				string							gameBalanceName = docGameBalanceText.GameBalanceName;

				return gameBalanceName;
			}
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Clones the text of the source language and relabels it with languageCode. A missing
		/// source throws KeyNotFoundException, and a text already stored under languageCode is
		/// replaced.
		/// </summary>
		public override DocBaseText	AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			DocGameBalanceText			docGameBalanceText = this.DocGameBalanceTextDictionary[srcLanguageCode];
			DocGameBalanceText			newDocGameBalanceText = (DocGameBalanceText)docGameBalanceText.Clone();

			newDocGameBalanceText.LanguageCode = languageCode;
			this.DocGameBalanceTextDictionary[languageCode] = newDocGameBalanceText;

			return newDocGameBalanceText;
		}

		/// <summary>
		/// Clears the entity flag, the document and every text, the same parts that Modified
		/// checks.
		/// </summary>
		public override void					ResetModified()
		{
			modified = false;
			this.DocGameBalance.ResetModified();
			foreach(KeyValuePair<LanguageCode, DocGameBalanceText> kvp in this.DocGameBalanceTextDictionary) {
				kvp.Value.ResetModified();
			}
		}

		#endregion

		#region IComparable Methods

		/// <summary>
		/// Orders by the document's id only. Texts are not compared, so two entities with the same
		/// id compare equal.
		/// </summary>
		public int					CompareTo(object obj)
		{
			DocGameBalanceEntity		docGameBalanceEntity = obj as DocGameBalanceEntity;

			return Id.CompareTo(docGameBalanceEntity.Id);
		}

		#endregion

		#region ICloneable Methods

		public object				Clone()
		{
			DocGameBalanceEntity		docGameBalanceEntity = new DocGameBalanceEntity();

			return Copy(this, docGameBalanceEntity);
		}

		public DocGameBalanceEntity	Copy(DocGameBalanceEntity docGameBalanceEntity)
		{
			return Copy(docGameBalanceEntity, this);
		}

		/// <summary>
		/// The cloned texts are collected before dst is assigned, so src and dst may be the same
		/// entity. Only the document and the texts are replaced; other state of dst is left alone.
		/// </summary>
		public static DocGameBalanceEntity	Copy(DocGameBalanceEntity src, DocGameBalanceEntity dst)
		{
			Dictionary<LanguageCode, DocGameBalanceText> docGameBalanceTextDictionary = new Dictionary<LanguageCode, DocGameBalanceText>();

			foreach(KeyValuePair<LanguageCode, DocGameBalanceText> kvp in src.DocGameBalanceTextDictionary) {
				LanguageCode				languageCode = kvp.Key;
				DocGameBalanceText			docGameBalanceText = kvp.Value;

				docGameBalanceTextDictionary.Add(languageCode, (DocGameBalanceText)docGameBalanceText.Clone());
			}

			dst.DocGameBalance = (DocGameBalance)src.DocGameBalance.Clone();
			dst.DocGameBalanceTextDictionary = docGameBalanceTextDictionary;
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
			// Pads the id to four digits before the name in the current language, e.g. id 0 named
			// Default gives 0000:Default. A missing text for that language throws
			// KeyNotFoundException.
			if (this != INVALID) {
				return string.Format("{0:D4}:{1}", DocGameBalance.GameBalanceId, DocGameBalanceTextDictionary[ToolDataContainer.LanguageCode].GameBalanceName);
			} else {
				return "--------";
			}
		}

		#endregion

		#region Private Static Methods

		private static Dictionary<LanguageCode, DocGameBalanceText>
									CreateGameBalanceTextDictionary(int gameBalanceId)
		{
			// The language key is read at the time of the call, so INVALID keeps the language that
			// was in effect when the static constructor ran.
			return CreateGameBalanceTextDictionary(gameBalanceId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

		private static Dictionary<LanguageCode, DocGameBalanceText>
									CreateGameBalanceTextDictionary(int gameBalanceId, List<LanguageCode> languageCodeList)
		{
			Dictionary<LanguageCode, DocGameBalanceText> docGameBalanceTextDictionary = new Dictionary<LanguageCode, DocGameBalanceText>();
			// A repeated code in languageCodeList makes Add throw ArgumentException, and an empty
			// list yields no texts.
			foreach(LanguageCode languageCode in languageCodeList) {
				DocGameBalanceText			docGameBalanceText = DocGameBalanceText.Create(gameBalanceId, languageCode);

				docGameBalanceTextDictionary.Add(languageCode, docGameBalanceText);
			}
			return docGameBalanceTextDictionary;
		}

		#endregion

		#region Static Methods

		public static DocGameBalanceEntity	Create(int gameBalanceId, List<LanguageCode> languageCodeList)
		{
			DocGameBalance				docGameBalance = DocGameBalance.Create(gameBalanceId);
			Dictionary<LanguageCode, DocGameBalanceText> docGameBalanceTextDictionary = CreateGameBalanceTextDictionary(gameBalanceId, languageCodeList);

			// DocGameBalance has to precede DataStatusCode in the initializer, because the status
			// setter writes through to the document; that setter then marks the document New.
			DocGameBalanceEntity		docGameBalanceEntity = new DocGameBalanceEntity() {
				DocGameBalance = docGameBalance,
				DataStatusCode = DataStatusCode.New,
				DocGameBalanceTextDictionary = docGameBalanceTextDictionary
			};

			return docGameBalanceEntity;
		}

		/// <summary>
		/// Returns one entity per document, in input order. The documents are used as given, not
		/// cloned. For each one, every language's text list is scanned, and each match is keyed by
		/// its own LanguageCode.
		/// </summary>
		public static List<DocGameBalanceEntity>	SetupEntity(List<DocGameBalance> docGameBalanceList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			List<DocGameBalanceEntity> docGameBalanceEntityList = new List<DocGameBalanceEntity>();

			foreach(DocGameBalance docGameBalance in docGameBalanceList) {
				Dictionary<LanguageCode, DocGameBalanceText>	docGameBalanceTextDictionary = new Dictionary<LanguageCode, DocGameBalanceText>();
				int					gameBalanceId = docGameBalance.GameBalanceId;

				foreach(KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary) {
					DocMonsterDashText			docMonsterDashText = kvp.Value;
					foreach(DocGameBalanceText docGameBalanceText in docMonsterDashText.DocGameBalanceTextList) {
						if (docGameBalanceText.GameBalanceId == gameBalanceId) {
							// Two matching texts with the same LanguageCode make Add throw
							// ArgumentException. A document with no matching text gets an empty
							// dictionary, on which GameBalanceName throws.
							docGameBalanceTextDictionary.Add(docGameBalanceText.LanguageCode, docGameBalanceText);
						}
					}
				}
				DocGameBalanceEntity		docGameBalanceEntity = new DocGameBalanceEntity() {
					DocGameBalance = docGameBalance,
					DocGameBalanceTextDictionary = docGameBalanceTextDictionary
				};

				docGameBalanceEntityList.Add(docGameBalanceEntity);
			}

			return docGameBalanceEntityList;
		}

		#endregion
	}
}
