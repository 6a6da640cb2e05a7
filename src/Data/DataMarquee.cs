/*
 * Holds one in-game notice: its display location and user segment as integer codes, with
 * marquee_id as the only key column.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ゲーム内告知データ.
	/// </summary>
	public class DataMarquee {

		//! 表示位置 -> DisplayLocationType を参照
		public int display_location { get; set; }

		//! マーキーID
		public int marquee_id { get; set; }

		//! ユーザーセグメント -> UserSegmentType を参照
		public int user_segment_id { get; set; }

		/// <summary>
		/// All three properties start at 0.
		/// </summary>
		public DataMarquee()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "marquee_id" };
			}
		}

		public static string DATA_NAME = "ゲーム内告知データ";

		public static string TABLE_NAME = "marquee";
	}
}
