/*
 * Records one change to the master data: who made it, on which machine, what changed, a comment
 * and when. Its key combines the int id with the DateTime update_date.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// マスターデータ更新履歴.
	/// </summary>
	public class DataMasterHistory {

		//! コメント
		public string comment { get; set; }

		//! ID
		public int id { get; set; }

		//! パソコン名
		public string machine_name { get; set; }

		//! 更新した内容
		public string update_content { get; set; }

		//! 更新日時
		public DateTime update_date { get; set; }

		//! 更新したユーザー名
		public string user_name { get; set; }

		/// <summary>
		/// update_date holds DateTime's default value and the strings are null until assigned.
		/// </summary>
		public DataMasterHistory()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Because update_date is in the key, the same id can appear again under a
				// different update time.
				return new List<string>{ "id", "update_date" };
			}
		}

		public static string DATA_NAME = "マスターデータ更新履歴";

		public static string TABLE_NAME = "master_history";
	}
}
