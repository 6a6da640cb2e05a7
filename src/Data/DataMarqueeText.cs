/*
 * Holds the message text of one notice for one language. The key pairs language with marquee_id,
 * so a notice has one row per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ゲーム内告知データ：テキスト.
	/// </summary>
	public class DataMarqueeText {

		//! 言語 -> Language を参照
		public int language { get; set; }

		//! マーキーID
		public int marquee_id { get; set; }

		//! メッセージ
		public string message { get; set; }

		public DataMarqueeText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a fresh two-element list on each read.
				return new List<string>{ "language", "marquee_id" };
			}
		}

		public static string DATA_NAME = "ゲーム内告知データ：テキスト";

		public static string TABLE_NAME = "marquee_text";
	}
}
