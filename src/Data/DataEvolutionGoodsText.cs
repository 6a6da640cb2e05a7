/*
 * Holds the name and description of one evolution material for one language. The key is language
 * with evolution_goods_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 進化素材データ：テキスト.
	/// </summary>
	public class DataEvolutionGoodsText {

		//! @note(コンテンツ反映時なくなる値)
		public string description { get; set; }

		//! 進化素材ID
		public int evolution_goods_id { get; set; }

		//! 進化素材名
		public string evolution_goods_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// Both strings start null and both ints start at 0.
		/// </summary>
		public DataEvolutionGoodsText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Rebuilt on every read, so callers cannot change the key list that others see.
				return new List<string>{ "language", "evolution_goods_id" };
			}
		}

		public static string DATA_NAME = "進化素材データ：テキスト";

		public static string TABLE_NAME = "evolution_goods_text";
	}
}
