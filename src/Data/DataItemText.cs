/*
 * Holds the name and description of one item for one language. The key pairs language with
 * item_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// アイテムデータ：テキスト.
	/// </summary>
	public class DataItemText {

		//! 説明
		public string description { get; set; }

		//! アイテムID
		public int item_id { get; set; }

		//! アイテム名
		public string item_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// Strings start null and ints start at 0.
		/// </summary>
		public DataItemText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a new list on each read.
				return new List<string>{ "language", "item_id" };
			}
		}

		public static string DATA_NAME = "アイテムデータ：テキスト";

		public static string TABLE_NAME = "item_text";
	}
}
