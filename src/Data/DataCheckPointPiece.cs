/*
 * Places a checkpoint item into a numbered slot of a checkpoint. The key is check_point_id with
 * slot_id, so each slot of a checkpoint holds one check_point_item_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// チェックポイントデータ：アイテム.
	/// </summary>
	public class DataCheckPointPiece {

		//! チェックポイントID
		public int check_point_id { get; set; }

		//! チェックポイントアイテムID
		public int check_point_item_id { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		public DataCheckPointPiece()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// check_point_item_id is not part of the key, so the same item may appear in
				// several slots.
				return new List<string>{ "check_point_id", "slot_id" };
			}
		}

		public static string DATA_NAME = "チェックポイントデータ：アイテム";

		public static string TABLE_NAME = "check_point_piece";
	}
}
