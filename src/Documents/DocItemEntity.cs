/*
 * Bundles one DocItem with its texts keyed by language, so an item and all its translations can be
 * edited, copied and checked for changes as one unit. Id and DataStatusCode both forward to the
 * DocItem, Modified and ResetModified walk the item and every text, and Copy deep-copies by
 * cloning each part into a fresh dictionary. SetupEntity builds entities from a flat item list and
 * per-language text containers, while ItemName and ToString read the text for
 * ToolDataContainer.LanguageCode.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocItemEntity : DocBaseEntity , ICloneable , IComparable {

		public static DocItemEntity INVALID;
		/// <summary>
		/// INVALID reuses the shared DocItem.INVALID instance and holds one placeholder text with
		/// id -1 for whatever ToolDataContainer.LanguageCode is when the type is first initialized.
		/// </summary>
		static DocItemEntity() {
			DocItem docItem = DocItem.INVALID;
			Dictionary<LanguageCode, DocItemText> docItemTextDictionary = CreateItemTextDictionary(-1);
			DocItemEntity docItemEntity = new DocItemEntity {
				DocItem = docItem,
				DocItemTextDictionary = docItemTextDictionary
			};
			INVALID = docItemEntity;
		}

		/*
		 *Properties
		 */
		[XmlIgnore]
		public override int Id { get { return DocItem.ItemId; } }
		/// <summary>
		/// No status is stored on the entity itself, so DocItem must be assigned before this
		/// property is read or set.
		/// </summary>
		public override DataStatusCode DataStatusCode { get { return DocItem.DataStatusCode; } set { DocItem.DataStatusCode = value ; } } 

		[XmlIgnore]
		public DocItem DocItem { get; set; }
		[XmlIgnore]
		public Dictionary<LanguageCode, DocItemText> DocItemTextDictionary { get; set; }

		[XmlIgnore]
		public bool Modified {
			get {
				// Returns at the first part found modified: the entity's own flag, then the item,
				// then each text in turn.
				if ( base.Modified || DocItem.Modified) return true;
				foreach ( KeyValuePair<LanguageCode , DocItemText> _DocItemTextPair in DocItemTextDictionary) {
					if ( _DocItemTextPair.Value.Modified) return true;
				}
				return false;
			}
		}


		/*
		 * Public
		 */

		public string ItemName {
			get {
				// Throws KeyNotFoundException when the entity has no text for the current tool
				// language.
				DocItemText docItemText = DocItemTextDictionary[ToolDataContainer.LanguageCode];
				string itemName = docItemText.ItemName;
				return itemName;
			}
		}

		public override DocBaseText AddNewText( LanguageCode srcLanguageCode , LanguageCode languageCode ) {
			// srcLanguageCode must already be present; the clone is retagged and stored with the
			// indexer, so an existing text for the target language is replaced rather than
			// rejected.
			DocItemText srcItemText = DocItemTextDictionary[srcLanguageCode];
			DocItemText dstItemText = srcItemText.Clone() as DocItemText;
			dstItemText.LanguageCode = languageCode;
			DocItemTextDictionary[ languageCode ] = dstItemText;
			return dstItemText;
		}

		public override void ResetModified() {
			modified = false;
			DocItem.ResetModified();
			foreach ( KeyValuePair<LanguageCode , DocItemText> _DocItemTextPair in DocItemTextDictionary) {
				_DocItemTextPair.Value.ResetModified();
			}
		}

		/*
		 * IComparable
		 */
		public int CompareTo( Object obj ) {
			DocItemEntity other = obj as DocItemEntity;
			return Id.CompareTo(other.Id);
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocItemEntity docItemEntity = new DocItemEntity();
			return Copy(this , docItemEntity);
		}
		public DocItemEntity Copy( DocItemEntity docItemEntity ) {
			return Copy( docItemEntity , this );
		}
		public static DocItemEntity Copy( DocItemEntity src , DocItemEntity dst ) {
			// Every text and the DocItem are cloned, so source and destination share no part
			// objects afterwards.
			Dictionary<LanguageCode, DocItemText> dstDocItemTextDictionary = new Dictionary<LanguageCode, DocItemText>();
			foreach ( KeyValuePair<LanguageCode, DocItemText> _DocItemTextPair in src.DocItemTextDictionary) {
				LanguageCode languageCode = _DocItemTextPair.Key;
				DocItemText srcDocItemText = _DocItemTextPair.Value;
				dstDocItemTextDictionary.Add(languageCode, (srcDocItemText.Clone()) as DocItemText);
			}
			dst.DocItem = (src.DocItem.Clone()) as DocItem;
			dst.DocItemTextDictionary = dstDocItemTextDictionary;
			return dst;
		}

		public override string ToString() {
			// Compares references, so only the INVALID instance itself gets the placeholder; item
			// 12 named Potion prints as 0012:Potion.
			if (this != INVALID) {
				return string.Format("{0:D4}:{1}", DocItem.ItemId, DocItemTextDictionary[ToolDataContainer.LanguageCode].ItemName);
			}
			return "--------";
		}

		/*
		 * Static
		 */

		private static Dictionary<LanguageCode, DocItemText> CreateItemTextDictionary(int itemId) {
			LanguageCode[] languageCodeArray = { ToolDataContainer.LanguageCode };
			return CreateItemTextDictionary(itemId, new List<LanguageCode>(languageCodeArray));
		}

		/// <summary>
		/// A repeated language in the list makes Dictionary.Add throw ArgumentException.
		/// </summary>
		private static Dictionary<LanguageCode, DocItemText> CreateItemTextDictionary(int itemId, List<LanguageCode> languageCodeList) {
			Dictionary<LanguageCode, DocItemText> docItemTextDictionary = new Dictionary<LanguageCode, DocItemText>();
			DocItemText docItemText;
			foreach (LanguageCode languageCode in languageCodeList) {
				docItemText = DocItemText.Create(itemId, languageCode);
				docItemTextDictionary.Add(languageCode, docItemText);
			}
			return docItemTextDictionary;
		}


		static public DocItemEntity Create(int ItemId, List<LanguageCode> languageCodeList) {
			DocItem docItem = DocItem.Create(ItemId);
			Dictionary<LanguageCode, DocItemText> docItemTextDictionary = CreateItemTextDictionary(ItemId, languageCodeList);
			
			// DocItem is assigned before DataStatusCode because that setter writes through to
			// DocItem; in the other order it would dereference null.
			DocItemEntity docItemEntity = new DocItemEntity {
				DocItem = docItem,
				DataStatusCode = DataStatusCode.New,
				DocItemTextDictionary = docItemTextDictionary
			};
			return docItemEntity;
		}

		public static List<DocItemEntity> SetupEntity(List<DocItem> docItemList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary) {
			List<DocItemEntity> docItemEntityList = new List<DocItemEntity>();
			Dictionary<LanguageCode, DocItemText> docItemTextContainer;
			int itemId;
			DocMonsterDashText docMonsterDashText;

			DocItemEntity docItemEntity;

			// For each item, every language's text list is scanned for rows with the same ItemId,
			// and matches are keyed by the text's own LanguageCode. Item and text objects are
			// shared, not cloned; an item with no matching text gets an empty dictionary, and two
			// texts with the same id and language make Add throw.
			foreach ( DocItem docItem in docItemList) {

				docItemTextContainer = new Dictionary<LanguageCode, DocItemText>();
				itemId = docItem.ItemId;
				foreach ( KeyValuePair<LanguageCode , DocMonsterDashText> _DocMonsterDashTextPair in docMonsterDashTextDictionary) {
					docMonsterDashText = _DocMonsterDashTextPair.Value;
					foreach (DocItemText _DocItemText in docMonsterDashText.DocItemTextList) {
						if (_DocItemText.ItemId == itemId) {
							docItemTextContainer.Add(_DocItemText.LanguageCode, _DocItemText);
						}
					}
				}
				docItemEntity = new DocItemEntity {
					DocItem = docItem , 
					DocItemTextDictionary = docItemTextContainer
				};
				docItemEntityList.Add(docItemEntity);
			}
			return docItemEntityList;
		}
	}
}
