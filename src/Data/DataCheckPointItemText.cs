/*
 * Holds the name and description of one checkpoint item for one language. The key combines
 * language with check_point_item_id, the same id that DataCheckPointItem uses as its own key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// チェックポイントアイテムデータ：テキスト.
	/// </summary>
	public class DataCheckPointItemText {

		//! チェックポイントアイテムID
		public int check_point_item_id { get; set; }

		//! チェックポイントアイテム名
		public string check_point_item_name { get; set; }

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataCheckPointItemText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language first, then the item id; a fresh list is built on every read.
				return new List<string>{ "language", "check_point_item_id" };
			}
		}

		public static string DATA_NAME = "チェックポイントアイテムデータ：テキスト";

		public static string TABLE_NAME = "check_point_item_text";
	}
}
