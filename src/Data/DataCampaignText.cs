/*
 * Holds a campaign's name and description for one language. The key pairs language with
 * campaign_id, so a campaign in three languages takes three rows.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// キャンペーンデータ：テキスト.
	/// </summary>
	public class DataCampaignText {

		//! キャンペーンID
		public int campaign_id { get; set; }

		//! キャンペーン名
		public string campaign_name { get; set; }

		//! 説明文
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// The text properties start null until assigned.
		/// </summary>
		public DataCampaignText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "language", "campaign_id" };
			}
		}

		public static string DATA_NAME = "キャンペーンデータ：テキスト";

		public static string TABLE_NAME = "campaign_text";
	}
}
