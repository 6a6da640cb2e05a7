/*
 * Holds one item's name and description in one language, keeping id and name in the inherited _Id
 * and Name fields. DataItemText converts it into a data record with the language as an int, texts
 * order by item id then language, and Create flags a new row as New.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Data;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocItemText : DocBaseText , ICloneable , IComparable {

		/// <summary>
		/// Class Constructor
		/// </summary>
		public static DocItemText INVALID;
		static DocItemText() {
			INVALID = new DocItemText();
			// INVALID carries item id -1 and a language cast from -1.
			DocItemText docItemText = new DocItemText {
				ItemId = -1,
				LanguageCode = (LanguageCode)(-1)
			};
			INVALID = docItemText;
		}


		/*
		 * Properties
		 */

		[XmlIgnore]
		public override int Id { get { return ItemId; } }

		[XmlIgnore]
		public DataItemText DataItemText {
			get {
				// Built afresh on each read; changing the returned record leaves this text
				// untouched.
				DataItemText dataItemText = new DataItemText {
					item_id = ItemId,
					language = (int)LanguageCode,
					item_name = ItemName,
					description = Description
				};
				return dataItemText;
			}
		}

		/// <summary>
		/// Aliases over the base fields; these setters set no modified flag of their own.
		/// </summary>
		public int ItemId { get { return _Id; } set { _Id = value; } }
		public string ItemName { get { return Name; } set { Name = value; } }

		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId( ItemId ); } }

		/*
		 * IComparable
		 */

		public int CompareTo( Object obj ) {
			DocItemText other = obj as DocItemText;
			int result = ItemId.CompareTo(other.ItemId);
			// Equal item ids are ordered by language, keeping all translations of one item
			// adjacent.
			if ( result == 0) {
				result = LanguageCode.CompareTo(other.LanguageCode);
			}
			return result;
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocItemText DocItemText = new DocItemText();
			return Copy(this , DocItemText);
		}
		public DocItemText Copy( DocItemText DocItemText ) {
			return Copy( DocItemText , this );
		}
		public static DocItemText Copy( DocItemText src , DocItemText dst ) {
			return Util.Copy<DocItemText>( src , dst );
		}

		public override string ToString() {
			if (IsValid) {
				// Id and name are joined by space-colon-space, so item 12 named Potion prints as
				// 0012 : Potion.
				return string.Format("{0:D4} : {1}", ItemId, ItemName);
			}
			return "--------";
		}

		public static DocItemText Create( int itemId, LanguageCode languageCode ) {
			DocItemText docItemText = new DocItemText {
				DataStatusCode = DataStatusCode.New,
				ItemId = itemId,
				LanguageCode = languageCode
			};
			return docItemText;
		}
	}
}
