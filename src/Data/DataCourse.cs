/*
 * Holds one course row: the background and the two BGM ids as integers, plus a data string stored
 * without parsing. course_id alone is the key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// コースデータ.
	/// </summary>
	public class DataCourse {

		//! 背景ID
		public int background_id { get; set; }

		//! コースID
		public int course_id { get; set; }

		//! コースデータ
		public string data { get; set; }

		//! 終了BGM
		public int end_bgm_id { get; set; }

		//! 通常BGM
		public int normal_bgm_id { get; set; }

		public DataCourse()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Builds a new one-element list on every read.
				return new List<string>{ "course_id" };
			}
		}

		public static string DATA_NAME = "コースデータ";

		public static string TABLE_NAME = "course";
	}
}
