/*
 * Bundles one DocItemShop with its per-language DocItemShopText entries so a shop and its
 * translations are handled as a single unit. Id and DataStatusCode delegate to the DocItemShop,
 * change tracking and ResetModified cover the shop and all texts, and Copy builds a deep copy from
 * cloned parts. SetupEntity pairs each shop with texts from the per-language containers, and
 * ItemShopName and ToString read the text for ToolDataContainer.LanguageCode.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocItemShopEntity : DocBaseEntity , ICloneable , IComparable {

		public static DocItemShopEntity INVALID;
		/// <summary>
		/// INVALID shares the DocItemShop.INVALID instance and carries a single placeholder text
		/// with id -1 in the tool language current at type initialization.
		/// </summary>
		static DocItemShopEntity() {
			DocItemShop docItemShop = DocItemShop.INVALID;
			Dictionary<LanguageCode, DocItemShopText> docItemShopTextDictionary = CreateItemShopTextDictionary(-1);
			DocItemShopEntity itemShop = new DocItemShopEntity {
				DocItemShop = docItemShop,
				DocItemShopTextDictionary = docItemShopTextDictionary
			};
			INVALID = itemShop;
		}

		/*
		 *Properties
		 */
		[XmlIgnore]
		public override int Id { get { return DocItemShop.ItemShopId; } }
		/// <summary>
		/// Status lives only on the DocItemShop, which therefore has to be set before this property
		/// is used.
		/// </summary>
		public override DataStatusCode DataStatusCode { get { return DocItemShop.DataStatusCode; } set { DocItemShop.DataStatusCode = value ; } } 

		[XmlIgnore]
		public DocItemShop DocItemShop { get; set; }
		[XmlIgnore]
		public Dictionary<LanguageCode, DocItemShopText> DocItemShopTextDictionary { get; set; }

		[XmlIgnore]
		public bool Modified {
			get {
				// Stops at the first modified part, checking the entity flag, then the shop, then
				// each text.
				if ( base.Modified || DocItemShop.Modified) return true;
				foreach ( KeyValuePair<LanguageCode , DocItemShopText> _DocItemShopTextPair in DocItemShopTextDictionary) {
					if ( _DocItemShopTextPair.Value.Modified) return true;
				}
				return false;
			}
		}


		/*
		 * Public
		 */

		public string ItemShopName {
			get {
				// The current tool language must have an entry, otherwise the indexer throws
				// KeyNotFoundException.
				DocItemShopText docItemShopText = DocItemShopTextDictionary[ToolDataContainer.LanguageCode];
				string itemShopName = docItemShopText.ItemShopName;
				return itemShopName;
			}
		}

		public override DocBaseText AddNewText( LanguageCode srcLanguageCode , LanguageCode languageCode ) {
			// The source language must exist; because the clone is stored with the indexer, an
			// existing text for languageCode is overwritten.
			DocItemShopText srcItemShopText = DocItemShopTextDictionary[srcLanguageCode];
			DocItemShopText dstItemShopText = srcItemShopText.Clone() as DocItemShopText;
			dstItemShopText.LanguageCode = languageCode;
			DocItemShopTextDictionary[ languageCode ] = dstItemShopText;
			return dstItemShopText;
		}

		public override void ResetModified() {
			// Clears the entity's own flag and then every part, so Modified reads false right
			// after.
			modified = false;
			DocItemShop.ResetModified();
			foreach ( KeyValuePair<LanguageCode , DocItemShopText> _DocItemShopTextPair in DocItemShopTextDictionary) {
				_DocItemShopTextPair.Value.ResetModified();
			}
		}

		/*
		 * IComparable
		 */
		public int CompareTo( Object obj ) {
			DocItemShopEntity other = obj as DocItemShopEntity;
			return Id.CompareTo(other.Id);
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocItemShopEntity docItemShopEntity = new DocItemShopEntity();
			return Copy(this , docItemShopEntity);
		}
		public DocItemShopEntity Copy( DocItemShopEntity docItemShopEntity ) {
			// Copies the argument into this entity, the reverse of Clone.
			return Copy( docItemShopEntity , this );
		}
		public static DocItemShopEntity Copy( DocItemShopEntity src , DocItemShopEntity dst ) {
			// Texts and the shop are all cloned into new objects, so later edits to either entity
			// do not reach the other.
			Dictionary<LanguageCode, DocItemShopText> dstDocItemShopTextDictionary = new Dictionary<LanguageCode, DocItemShopText>();
			foreach ( KeyValuePair<LanguageCode, DocItemShopText> _DocItemShopTextPair in src.DocItemShopTextDictionary) {
				LanguageCode languageCode = _DocItemShopTextPair.Key;
				DocItemShopText srcDocItemShopText = _DocItemShopTextPair.Value;
				dstDocItemShopTextDictionary.Add(languageCode, (srcDocItemShopText.Clone()) as DocItemShopText);
			}
			dst.DocItemShop = (src.DocItemShop.Clone()) as DocItemShop;
			dst.DocItemShopTextDictionary = dstDocItemShopTextDictionary;
			return dst;
		}

		public override string ToString() {
			// Only the INVALID reference itself gets the placeholder; shop 3 named Market prints
			// as 0003:Market.
			if (this != INVALID) {
				return string.Format("{0:D4}:{1}", DocItemShop.ItemShopId, DocItemShopTextDictionary[ToolDataContainer.LanguageCode].ItemShopName);
			}
			return "--------";
		}

		/*
		 * Static
		 */

		private static Dictionary<LanguageCode, DocItemShopText> CreateItemShopTextDictionary(int itemShopId) {
			LanguageCode[] languageCodeArray = { ToolDataContainer.LanguageCode };
			return CreateItemShopTextDictionary(itemShopId, new List<LanguageCode>(languageCodeArray));
		}

		/// <summary>
		/// Listing the same language twice makes Dictionary.Add throw ArgumentException.
		/// </summary>
		private static Dictionary<LanguageCode, DocItemShopText> CreateItemShopTextDictionary(int itemShopId, List<LanguageCode> languageCodeList) {
			Dictionary<LanguageCode, DocItemShopText> docItemShopTextDictionary = new Dictionary<LanguageCode, DocItemShopText>();
			DocItemShopText docItemShopText;
			foreach (LanguageCode languageCode in languageCodeList) {
				docItemShopText = DocItemShopText.Create(itemShopId, languageCode);
				docItemShopTextDictionary.Add(languageCode, docItemShopText);
			}
			return docItemShopTextDictionary;
		}


		static public DocItemShopEntity Create(int itemShopId, List<LanguageCode> languageCodeList) {
			DocItemShop docItemShop = DocItemShop.Create(itemShopId);
			Dictionary<LanguageCode, DocItemShopText> docItemShopTextDictionary = CreateItemShopTextDictionary(itemShopId, languageCodeList);
			
			// DocItemShop must come before DataStatusCode in this initializer because that setter
			// forwards to DocItemShop.
			DocItemShopEntity docItemShopEntity = new DocItemShopEntity {
				DocItemShop = docItemShop,
				DataStatusCode = DataStatusCode.New,
				DocItemShopTextDictionary = docItemShopTextDictionary
			};
			return docItemShopEntity;
		}

		public static List<DocItemShopEntity> SetupEntity(List<DocItemShop> docItemShopList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary) {
			List<DocItemShopEntity> docItemShopEntityList = new List<DocItemShopEntity>();
			Dictionary<LanguageCode, DocItemShopText> docItemShopTextContainer;
			int itemShopId;
			DocMonsterDashText docMonsterDashText;

			DocItemShopEntity docItemShopEntity;

			// For each shop, every language container's shop text list is searched for rows with
			// the same ItemShopId, keyed by each text's own LanguageCode. Shops and texts are
			// shared rather than cloned; a shop without texts gets an empty dictionary, and a
			// duplicate id and language pair makes Add throw.
			foreach ( DocItemShop docItemShop in docItemShopList) {

				docItemShopTextContainer = new Dictionary<LanguageCode, DocItemShopText>();
				itemShopId = docItemShop.ItemShopId;
				foreach ( KeyValuePair<LanguageCode , DocMonsterDashText> _DocMonsterDashTextPair in docMonsterDashTextDictionary) {
					docMonsterDashText = _DocMonsterDashTextPair.Value;
					foreach (DocItemShopText _DocItemShopText in docMonsterDashText.DocItemShopTextList) {
						if (_DocItemShopText.ItemShopId == itemShopId) {
							docItemShopTextContainer.Add(_DocItemShopText.LanguageCode, _DocItemShopText);
						}
					}
				}
				docItemShopEntity = new DocItemShopEntity {
					DocItemShop = docItemShop , 
					DocItemShopTextDictionary = docItemShopTextContainer
				};
				docItemShopEntityList.Add(docItemShopEntity);
			}
			return docItemShopEntityList;
		}
	}
}
