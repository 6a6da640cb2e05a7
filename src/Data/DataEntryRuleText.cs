/*
 * Holds the name and description of one entry rule for one language. The key is language with
 * entry_rule_id, so the rule id repeats across languages.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 参加条件データ：テキスト.
	/// </summary>
	public class DataEntryRuleText {

		//! @note(コンテンツ反映時なくなる値)
		public string description { get; set; }

		//! 参加条件ID
		public int entry_rule_id { get; set; }

		//! 参加条件名
		public string entry_rule_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataEntryRuleText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// A fresh list is built on each access, so changes to the returned list stay
				// local.
				return new List<string>{ "language", "entry_rule_id" };
			}
		}

		public static string DATA_NAME = "参加条件データ：テキスト";

		public static string TABLE_NAME = "entry_rule_text";
	}
}
