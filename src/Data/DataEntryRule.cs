/*
 * Holds one entry rule: lower and upper bounds for rarity and for player sub rank, each kept as a
 * separate min and max integer. entry_rule_id is the only key column.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 参加条件データ.
	/// </summary>
	public class DataEntryRule {

		//! 参加条件ID
		public int entry_rule_id { get; set; }

		//! @note(α版暫定対応)
		public int max_rare { get; set; }

		//! ユーザーサブランク（上限）
		public int max_player_sub_rank { get; set; }

		//! @note(α版暫定対応)
		public int min_rare { get; set; }

		//! ユーザーサブランク（下限）
		public int min_player_sub_rank { get; set; }

		/// <summary>
		/// All four bounds start at 0 until they are assigned.
		/// </summary>
		public DataEntryRule()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "entry_rule_id" };
			}
		}

		public static string DATA_NAME = "参加条件データ";

		public static string TABLE_NAME = "entry_rule";
	}
}
