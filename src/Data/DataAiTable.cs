/*
 * Holds one row of the ai_table table: an effect type code, the ai_table_id that alone forms the
 * key, and a param string that this class keeps unparsed.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// AIテーブルデータ.
	/// </summary>
	public class DataAiTable {

		//! アクションスキル効果タイプ
		public int action_skill_effect_type { get; set; }

		//! AIテーブルID
		public int ai_table_id { get; set; }

		//! AIテーブルパラメータ(アクションスキル効果タイプ毎のパラメータです)
		public string param { get; set; }

		public DataAiTable()
		{
		}

		/// <summary>
		/// Returns a fresh single-element list on each read.
		/// </summary>
		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "ai_table_id" };
			}
		}

		public static string DATA_NAME = "AIテーブルデータ";

		public static string TABLE_NAME = "ai_table";
	}
}
