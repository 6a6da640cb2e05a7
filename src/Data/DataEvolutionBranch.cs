/*
 * Describes one evolution branch: a move from from_monster_id to to_monster_id within an evolution
 * line, with a gold cost and a material type. Each branch has its own evolution_branch_id key, so
 * one line can hold many branches.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 進化系統分岐データ.
	/// </summary>
	public class DataEvolutionBranch {

		//! 分岐ID
		public int evolution_branch_id { get; set; }

		//! 進化系統ID
		public int evolution_line_id { get; set; }

		//! 進化素材タイプ -> EvolutionGoodsType を参照
		public int evolution_material_type { get; set; }

		//! 移動元モンスターの図鑑コード
		public int from_monster_id { get; set; }

		//! コストゴールド
		public int gold_cost { get; set; }

		//! 移動先モンスターの図鑑コード
		public int to_monster_id { get; set; }

		public DataEvolutionBranch()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// evolution_line_id is not part of the key; branches are told apart by their own
				// id alone.
				return new List<string>{ "evolution_branch_id" };
			}
		}

		public static string DATA_NAME = "進化系統分岐データ";

		public static string TABLE_NAME = "evolution_branch";
	}
}
