/*
 * Holds one row of the banner table. Display location and user segment are stored as plain integer
 * codes, and banner_id alone is the key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// バナーデータ.
	/// </summary>
	public class DataBanner {

		//! バナーID
		public int banner_id { get; set; }

		//! 表示位置 -> BannerDisplayLocationType を参照
		public int display_location { get; set; }

		//! ユーザーセグメント
		public int user_segment_id { get; set; }

		/// <summary>
		/// Leaves all three properties at 0 until they are set.
		/// </summary>
		public DataBanner()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "banner_id" };
			}
		}

		public static string DATA_NAME = "バナーデータ";

		public static string TABLE_NAME = "banner";
	}
}
