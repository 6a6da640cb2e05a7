/*
 * Holds the title and message of one mail for one language. The key is language with mail_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// メールデータ：テキスト.
	/// </summary>
	public class DataMailText {

		//! 言語 -> Language を参照
		public int language { get; set; }

		//! メールID
		public int mail_id { get; set; }

		//! メッセージ
		public string message { get; set; }

		//! タイトル
		public string title { get; set; }

		/// <summary>
		/// title and message start null until assigned.
		/// </summary>
		public DataMailText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language first, then the mail id.
				return new List<string>{ "language", "mail_id" };
			}
		}

		public static string DATA_NAME = "メールデータ：テキスト";

		public static string TABLE_NAME = "mail_text";
	}
}
