/*
 * Holds the name and description of one banner for one language. The key is language with
 * banner_id, so each banner can have one row per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// バナーデータ：テキスト.
	/// </summary>
	public class DataBannerText {

		//! バナーID
		public int banner_id { get; set; }

		//! バナー名
		public string banner_name { get; set; }

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataBannerText()
		{
		}

		/// <summary>
		/// Builds a new two-element list on every read.
		/// </summary>
		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "language", "banner_id" };
			}
		}

		public static string DATA_NAME = "バナーデータ：テキスト";

		public static string TABLE_NAME = "banner_text";
	}
}
