/*
 * Holds the name and description of one AI table for one language. The key is the language and
 * ai_table_id pair, so the same id repeats once per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// AIテーブルデータ：テキスト.
	/// </summary>
	public class DataAiTableText {

		//! AIテーブルID
		public int ai_table_id { get; set; }

		//! AIテーブル名
		public string ai_table_name { get; set; }

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// Empty constructor: ai_table_name and description start null, and the int fields start at
		/// 0.
		/// </summary>
		public DataAiTableText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "language", "ai_table_id" };
			}
		}

		public static string DATA_NAME = "AIテーブルデータ：テキスト";

		public static string TABLE_NAME = "ai_table_text";
	}
}
