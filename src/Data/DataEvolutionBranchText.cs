/*
 * Holds the name and description of one evolution branch for one language. The key pairs language
 * with evolution_branch_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 進化系統分岐データ：テキスト.
	/// </summary>
	public class DataEvolutionBranchText {

		//! 説明
		public string description { get; set; }

		//! 分岐ID
		public int evolution_branch_id { get; set; }

		//! 分岐名
		public string evolution_branch_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataEvolutionBranchText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Lists language first, then the branch id, and returns a new list on each read.
				return new List<string>{ "language", "evolution_branch_id" };
			}
		}

		public static string DATA_NAME = "進化系統分岐データ：テキスト";

		public static string TABLE_NAME = "evolution_branch_text";
	}
}
