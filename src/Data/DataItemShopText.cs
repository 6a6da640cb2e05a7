/*
 * Holds the name and description of one item shop for one language. The key is language with
 * item_shop_id, so a shop id repeats once per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// アイテムショップデータ：テキスト.
	/// </summary>
	public class DataItemShopText {

		//! @note(コンテンツ反映時なくなる値)
		public string description { get; set; }

		//! アイテムショップID
		public int item_shop_id { get; set; }

		//! アイテムショップ名
		public string item_shop_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataItemShopText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language first, then the shop id, in a fresh list on each read.
				return new List<string>{ "language", "item_shop_id" };
			}
		}

		public static string DATA_NAME = "アイテムショップデータ：テキスト";

		public static string TABLE_NAME = "item_shop_text";
	}
}
