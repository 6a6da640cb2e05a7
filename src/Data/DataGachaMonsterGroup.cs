/*
 * Holds one monster group of a gacha: its monster ids packed into one comma-separated string,
 * separate float rates for single and 10-pull draws, and an integer luck bonus. The key pairs
 * gacha_id with monster_group_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ガチャデータ：モンスターグループ.
	/// </summary>
	public class DataGachaMonsterGroup {

		//! ガチャID
		public int gacha_id { get; set; }

		//! 一番高いレアリティのモンスターが排出される確率上昇値
		public int luck_bonus { get; set; }

		//! モンスターグループID
		public int monster_group_id { get; set; }

		//! 該当レアリティモンスターID（CSVで複数指定可能）
		public string monster_id_csv { get; set; }

		//! 1回ガチャ時の発生確率
		public float single_rate { get; set; }

		//! 10連ガチャ時の発生確率
		public float straight10_rate { get; set; }

		public DataGachaMonsterGroup()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// One gacha can own several groups; for example, gacha 3 with groups 1 to 4 gives
				// four rows.
				return new List<string>{ "gacha_id", "monster_group_id" };
			}
		}

		public static string DATA_NAME = "ガチャデータ：モンスターグループ";

		public static string TABLE_NAME = "gacha_monster_group";
	}
}
