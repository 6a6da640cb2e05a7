/*
 * Holds the appearance rate, as a float, of one checkpoint slot for one race result code.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// チェックポイントデータ：アイテム出現確率.
	/// </summary>
	public class DataCheckPointPieceRate {

		//! チェックポイントID
		public int check_point_id { get; set; }

		//! レース結果 -> RaceStatus を参照
		public int race_result { get; set; }

		//! スロット出現確率
		public float rate { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		public DataCheckPointPieceRate()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// With three key columns, a checkpoint with 2 slots and 3 race results can carry 6
				// rate rows, each unique by checkpoint, slot and result.
				return new List<string>{ "check_point_id", "slot_id", "race_result" };
			}
		}

		public static string DATA_NAME = "チェックポイントデータ：アイテム出現確率";

		public static string TABLE_NAME = "check_point_piece_rate";
	}
}
