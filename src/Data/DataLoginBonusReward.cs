/*
 * Holds the reward for one day of a login bonus, with the reward mail ids packed into one
 * comma-separated string. The key is login_bonus_id with day, so a 7-day bonus uses 7 rows.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ログインボーナスデータ：報酬.
	/// </summary>
	public class DataLoginBonusReward {

		//! 経過日数
		public int day { get; set; }

		//! ログインボーナスID
		public int login_bonus_id { get; set; }

		//! 報酬mail_id（CSVで複数指定可能）
		public string reward_id_csv { get; set; }

		//! 提供元モンスターの図鑑コード
		public int model_id { get; set; }

		public DataLoginBonusReward()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// day is part of the key, so each day of one bonus can hold only one row.
				return new List<string>{ "login_bonus_id", "day" };
			}
		}

		public static string DATA_NAME = "ログインボーナスデータ：報酬";

		public static string TABLE_NAME = "login_bonus_reward";
	}
}
