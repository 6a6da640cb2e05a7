/*
 * Gives the exp value for one level of one experience table. The key is exp_table_id with level,
 * so a table with 10 levels spans 10 rows that share one exp_table_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 経験値テーブルデータ.
	/// </summary>
	public class DataExpTableLevel {

		//! 経験値
		public int exp { get; set; }

		//! 経験値テーブルID
		public int exp_table_id { get; set; }

		//! レベル
		public int level { get; set; }

		public DataExpTableLevel()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "exp_table_id", "level" };
			}
		}

		public static string DATA_NAME = "経験値テーブルデータ";

		public static string TABLE_NAME = "exp_table_level";
	}
}
