/*
 * Holds one leader skill: effect target and effect type as integer codes, a param string that this
 * class keeps unparsed, and leader_skill_id as the sole key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// リーダースキルデータ.
	/// </summary>
	public class DataLeaderSkill {

		//! リーダースキル効果対象 -> LeaderSkillEffectTarget を参照
		public int leader_skill_effect_target { get; set; }

		//! リーダースキル効果タイプ -> LeaderSkillEffectType を参照
		public int leader_skill_effect_type { get; set; }

		//! リーダースキルID
		public int leader_skill_id { get; set; }

		//! リーダースキルパラメータ(リーダースキル効果タイプ毎のパラメータです)
		public string param { get; set; }

		public DataLeaderSkill()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a new single-element list on each read.
				return new List<string>{ "leader_skill_id" };
			}
		}

		public static string DATA_NAME = "リーダースキルデータ";

		public static string TABLE_NAME = "leader_skill";
	}
}
