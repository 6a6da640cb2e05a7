/*
 * Holds one shop's name and description in one language, storing the id and name in the inherited
 * _Id and Name fields. DataItemShopText projects it into a data record with the language as an
 * int, texts sort by shop id then language, and Create marks a new row as New.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Data;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocItemShopText : DocBaseText , ICloneable , IComparable {

		/// <summary>
		/// Class Constructor
		/// </summary>
		public static DocItemShopText INVALID;
		/// <summary>
		/// INVALID ends with shop id -1 and a language cast from -1.
		/// </summary>
		static DocItemShopText() {
			INVALID = new DocItemShopText();
			DocItemShopText docItemShopText = new DocItemShopText {
				ItemShopId = -1,
				LanguageCode = (LanguageCode)(-1)
			};
			INVALID = docItemShopText;
		}


		/*
		 * Properties
		 */

		[XmlIgnore]
		public override int Id { get { return ItemShopId; } }

		[XmlIgnore]
		public DataItemShopText DataItemShopText {
			get {
				// A new record is built on every read, so edits to it do not flow back into this
				// text.
				DataItemShopText dataItemShopText = new DataItemShopText {
					item_shop_id = ItemShopId,
					language = (int)LanguageCode,
					item_shop_name = ItemShopName,
					description = Description
				};
				return dataItemShopText;
			}
		}

		/// <summary>
		/// These setters write the base fields directly and do not raise any modified flag
		/// themselves.
		/// </summary>
		public int ItemShopId { get { return _Id; } set { _Id = value; } }
		public string ItemShopName { get { return Name; } set { Name = value; } }

		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId( ItemShopId ); } }

		/*
		 * IComparable
		 */

		public int CompareTo( Object obj ) {
			DocItemShopText other = obj as DocItemShopText;
			int result = ItemShopId.CompareTo(other.ItemShopId);
			// Ties on shop id fall back to language, so texts for shop 5 group together and order
			// by language code.
			if ( result == 0) {
				result = LanguageCode.CompareTo(other.LanguageCode);
			}
			return result;
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocItemShopText DocItemShopText = new DocItemShopText();
			return Copy(this , DocItemShopText);
		}
		public DocItemShopText Copy( DocItemShopText DocItemShopText ) {
			return Copy( DocItemShopText , this );
		}
		public static DocItemShopText Copy( DocItemShopText src , DocItemShopText dst ) {
			return Util.Copy<DocItemShopText>( src , dst );
		}

		public override string ToString() {
			if (IsValid) {
				return string.Format("{0:D4} : {1}", ItemShopId, ItemShopName);
			}
			return "--------";
		}

		public static DocItemShopText Create( int ItemShopId, LanguageCode languageCode ) {
			DocItemShopText docItemShopText = new DocItemShopText {
				DataStatusCode = DataStatusCode.New,
				ItemShopId = ItemShopId,
				LanguageCode = languageCode
			};
			return docItemShopText;
		}
	}
}
