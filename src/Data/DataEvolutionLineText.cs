/*
 * Holds the name and description of one evolution line for one language. The key pairs language
 * with evolution_line_id, the same id that DataEvolutionBranch carries.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 進化系統データ：テキスト.
	/// </summary>
	public class DataEvolutionLineText {

		//! 説明
		public string description { get; set; }

		//! 進化系統ID
		public int evolution_line_id { get; set; }

		//! 進化系統名
		public string evolution_line_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataEvolutionLineText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Two key columns in a fresh list, with language first.
				return new List<string>{ "language", "evolution_line_id" };
			}
		}

		public static string DATA_NAME = "進化系統データ：テキスト";

		public static string TABLE_NAME = "evolution_line_text";
	}
}
