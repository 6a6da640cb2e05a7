/*
 * Holds the name and description of one leader skill for one language. The key pairs language with
 * leader_skill_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// リーダースキルデータ：テキスト.
	/// </summary>
	public class DataLeaderSkillText {

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		//! リーダースキルID
		public int leader_skill_id { get; set; }

		//! リーダースキル名
		public string leader_skill_name { get; set; }

		/// <summary>
		/// Both strings start null and both ints start at 0.
		/// </summary>
		public DataLeaderSkillText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Language first, then the skill id.
				return new List<string>{ "language", "leader_skill_id" };
			}
		}

		public static string DATA_NAME = "リーダースキルデータ：テキスト";

		public static string TABLE_NAME = "leader_skill_text";
	}
}
