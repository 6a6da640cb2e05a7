/*
 * Lists one required material for an evolution branch: the material id, the count needed and the
 * material type. The key is evolution_branch_id with slot_id, so a branch that needs three
 * materials uses three slot rows.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 進化系統分岐マテリアルデータ.
	/// </summary>
	public class DataEvolutionBranchMaterial {

		//! 分岐ID
		public int evolution_branch_id { get; set; }

		//! 進化素材タイプ -> EvolutionGoodsType を参照
		public int evolution_material_type { get; set; }

		//! 素材アイテムID
		public int material_id { get; set; }

		//! 必要素材数
		public int num_material { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		public DataEvolutionBranchMaterial()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Rows are tied to a branch only through evolution_branch_id.
				return new List<string>{ "evolution_branch_id", "slot_id" };
			}
		}

		public static string DATA_NAME = "進化系統分岐マテリアルデータ";

		public static string TABLE_NAME = "evolution_branch_material";
	}
}
