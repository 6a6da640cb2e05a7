/*
 * Represents one item record: an id and a memo, where each setter also raises the inherited
 * modified flag. A shared INVALID instance with id -1 stands for no item, IsValid asks Validator
 * about the id, and items sort by ItemId. Cloning and both Copy overloads route through Util.Copy.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents {
	public class DocItem : DocBase , ICloneable , IComparable {

		/// <summary>
		/// Class Constructor
		/// </summary>
		public static DocItem INVALID;
		/// <summary>
		/// INVALID ends up as an instance whose ItemId is -1 and whose memo is empty.
		/// </summary>
		static DocItem() {
			INVALID = new DocItem();
			DocItem docItem = new DocItem {
				ItemId = -1,
			};
			INVALID = docItem;
		}

		/*
		 * Properties
		 */

		[XmlIgnore]
		public override int Id { get { return ItemId; } }
		public int ItemId { get { return itemId; } set { itemId = value ; modified = true ; } }
		public string Memo { get { return memo; } set { memo = value ; modified = true ; } }

		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId(ItemId); } }

	
		/*
		 * Private
		 */
		private int itemId = -1;
		private string memo = "";

		/*
		 * IComparable
		 */

		public int CompareTo( Object obj ) {
			DocItem other = obj as DocItem;
			// obj must be a DocItem; any other argument leaves other null and the property access
			// throws.
			return ItemId.CompareTo(other.ItemId);
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocItem DocItem = new DocItem();
			return Copy(this , DocItem);
		}
		public DocItem Copy( DocItem docItem ) {
			// Copies the argument into this instance, the opposite direction from Clone.
			return Copy( docItem , this );
		}
		public static DocItem Copy( DocItem src , DocItem dst ) {
			return Util.Copy<DocItem>( src , dst );
		}

		public override string ToString() {
			if (IsValid) {
				// D4 zero-pads to four digits, so ItemId 7 prints as 0007.
				return string.Format("{0:D4}", ItemId);
			}
			return "--------";
		}

		/// <summary>
		/// New rows start out flagged New.
		/// </summary>
		public static DocItem Create( int itemId ) {
			// The initializer runs after the constructor, so the ItemId setter here also marks the
			// new row modified.
			DocItem docItem = new DocItem {
				DataStatusCode = DataStatusCode.New,
				ItemId = itemId
			};
			return docItem;
		}
	}
}
