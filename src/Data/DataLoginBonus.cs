/*
 * Holds one login bonus: its id, which alone is the key, and an integer model id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ログインボーナスデータ.
	/// </summary>
	public class DataLoginBonus {

		//! ログインボーナスID
		public int login_bonus_id { get; set; }

		//! 提供元モンスターの図鑑コード
		public int model_id { get; set; }

		/// <summary>
		/// Both fields start at 0.
		/// </summary>
		public DataLoginBonus()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "login_bonus_id" };
			}
		}

		public static string DATA_NAME = "ログインボーナスデータ";

		public static string TABLE_NAME = "login_bonus";
	}
}
