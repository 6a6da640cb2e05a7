/*
 * Holds the name and description of one login bonus for one language. The key is language with
 * login_bonus_id, so a bonus repeats once per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ログインボーナスデータ：テキスト.
	/// </summary>
	public class DataLoginBonusText {

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		//! ログインボーナスID
		public int login_bonus_id { get; set; }

		//! ログインボーナス名
		public string login_bonus_name { get; set; }

		public DataLoginBonusText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Builds a fresh list on every read.
				return new List<string>{ "language", "login_bonus_id" };
			}
		}

		public static string DATA_NAME = "ログインボーナスデータ：テキスト";

		public static string TABLE_NAME = "login_bonus_text";
	}
}
