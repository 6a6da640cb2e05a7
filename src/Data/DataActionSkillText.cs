/*
 * Holds the name and description of one action skill for one language. The key pairs language with
 * action_skill_id, so one skill id takes one row per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// アクションスキルデータ：テキスト.
	/// </summary>
	public class DataActionSkillText {

		//! アクションスキルID
		public int action_skill_id { get; set; }

		//! アクションスキル名
		public string action_skill_name { get; set; }

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataActionSkillText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language comes first, then the skill id; both strings match the property names
				// exactly.
				return new List<string>{ "language", "action_skill_id" };
			}
		}

		public static string DATA_NAME = "アクションスキルデータ：テキスト";

		public static string TABLE_NAME = "action_skill_text";
	}
}
