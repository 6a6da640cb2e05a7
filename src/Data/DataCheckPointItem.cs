/*
 * Holds one checkpoint item definition: its id, which alone is the key, an integer effect type
 * code, and a param string that this class does not parse.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// チェックポイントデータ.
	/// </summary>
	public class DataCheckPointItem {

		//! チェックポイントアイテム効果タイプ -> gallerex/data/checkpoint/checkpointItemEffectType.xml を参照
		public int check_point_item_effect_type { get; set; }

		//! チェックポイントアイテムID
		public int check_point_item_id { get; set; }

		//! チェックポイントアイテムパラメータ(チェックポイントアイテム効果タイプ毎のパラメータです)
		public string param { get; set; }

		public DataCheckPointItem()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// A single key column, returned in a new list on each read, so changes to the
				// result stay with the caller.
				return new List<string>{ "check_point_item_id" };
			}
		}

		public static string DATA_NAME = "チェックポイントデータ";

		public static string TABLE_NAME = "check_point_item";
	}
}
