/*
 * Holds one row of the action_skill table as settable properties, plus static members that name
 * its key column, display name and table name. Rows are told apart by action_skill_id alone.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// アクションスキルデータ.
	/// </summary>
	public class DataActionSkill {

		//! アクションスキル効果対象
		public int action_skill_effect_target { get; set; }

		//! アクションスキル効果タイプ
		public int action_skill_effect_type { get; set; }

		//! アクションスキルID
		public int action_skill_id { get; set; }

		//! クールダウンタイム(スキルの再使用時間)
		public float cool_down_time { get; set; }

		//! 効果ID
		public int effect_id { get; set; }

		//! 経験値テーブルID
		public int exp_table_id { get; set; }

		//! 最大レベル
		public int max_level { get; set; }

		//! スキルレベルアップ時のクールダウンタイムの増減率
		public float max_level_cool_down_time_bonus { get; set; }

		//! アクションスキルパラメータ(アクションスキル効果タイプ毎のパラメータです)
		public string param { get; set; }

		//! スキルのレベルアップに必要な経験値
		public int power_up_exp { get; set; }

		/// <summary>
		/// Stored next to effect_id as a separate integer; this class does not link the two values.
		/// </summary>
		public int damage_effect_id { get; set; }

		public DataActionSkill()
		{
		}

		/// <summary>
		/// Each read builds a new list, so a caller that adds to or clears the result changes only
		/// its own copy.
		/// </summary>
		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "action_skill_id" };
			}
		}

		public static string DATA_NAME = "アクションスキルデータ";

		public static string TABLE_NAME = "action_skill";
	}
}
