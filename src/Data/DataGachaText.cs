/*
 * Holds the name and description of one gacha for one language. The key is language with gacha_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ガチャデータ：テキスト.
	/// </summary>
	public class DataGachaText {

		//! 説明
		public string description { get; set; }

		//! ガチャID
		public int gacha_id { get; set; }

		//! ガチャ名
		public string gacha_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// Both strings start null until assigned.
		/// </summary>
		public DataGachaText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language first, then gacha_id, in a new list on each read.
				return new List<string>{ "language", "gacha_id" };
			}
		}

		public static string DATA_NAME = "ガチャデータ：テキスト";

		public static string TABLE_NAME = "gacha_text";
	}
}
