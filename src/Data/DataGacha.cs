/*
 * Holds one gacha definition: costs in crystal, gacha points or medals with a payment_type code,
 * min and max bounds for monster dash and level, a thumbnail model, and float boost rates for
 * speed and stamina. gacha_id alone is the key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ガチャデータ.
	/// </summary>
	public class DataGacha {

		//! ガチャ1回の金額
		public int crystal { get; set; }

		//! 毎日無料ガチャ
		public int free_daily_gacha { get; set; }

		//! ガチャID
		public int gacha_id { get; set; }

		//! 必要ガチャポイント
		public int gacha_point { get; set; }

		//! ガチャタイプ -> GachaType を参照
		public int gacha_type { get; set; }

		//! 提供元モンスターの世代（上限）
		public int max_dash { get; set; }

		//! モンスターのレベル（上限）
		public int max_monster_level { get; set; }

		//! 提供元モンスターの世代（下限）
		public int min_dash { get; set; }

		//! モンスターのレベル（下限）
		public int min_monster_level { get; set; }

		//! サムネイルに表示するモンスターのモデルのモデルID
		public int model_id { get; set; }

		//! スピード強化率
		public float speed_power_up { get; set; }

		/// <summary>
		/// A float boost rate stored alongside speed_power_up.
		/// </summary>
		public float stamina_power_up { get; set; }

		//! メダルpt
		public int medal { get; set; }

		//! 支払い金額 -> GachaPaymentType を参照
		public int payment_type { get; set; }

		/// <summary>
		/// Every cost, bound and rate starts at 0 until it is assigned.
		/// </summary>
		public DataGacha()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "gacha_id" };
			}
		}

		public static string DATA_NAME = "ガチャデータ";

		public static string TABLE_NAME = "gacha";
	}
}
