/*
 * Holds one terrain type: float multipliers for speed, acceleration, grip, guts, power, skill
 * recovery and stamina use, an attribute type with its own match rate, an effect type code and a
 * texture model id. landform_id alone is the key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 地形データ.
	/// </summary>
	public class DataLandform {

		//! 加速度
		public float accelerate_rate { get; set; }

		//! 対応属性の補正値
		public float attribute_match_rate { get; set; }

		//! 補正属性 -> AttributeType を参照
		public int attribute_type { get; set; }

		//! 地形効果 -> EffectType を参照
		public int effect_type { get; set; }

		//! グリップ
		public float grip_rate { get; set; }

		//! 根性
		public float guts_rate { get; set; }

		//! 地形ID
		public int landform_id { get; set; }

		//! 地形テクスチャID
		public int model_id { get; set; }

		//! パワー
		public float power_rate { get; set; }

		//! 地形設置時の発生確率
		public int pulse_rate { get; set; }

		//! スキル回復量
		public float skill_recovery_rate { get; set; }

		//! 速度
		public float speed_rate { get; set; }

		//! モンスタースタミナの消費量
		public float stamina_down_rate { get; set; }

		/// <summary>
		/// pulse_rate is the only rate stored as an int; all float fields start at 0.
		/// </summary>
		public DataLandform()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "landform_id" };
			}
		}

		public static string DATA_NAME = "地形データ";

		public static string TABLE_NAME = "landform";
	}
}
