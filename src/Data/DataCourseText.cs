/*
 * Holds the name and description of one course for one language. The key is language with
 * course_id, so the same course_id appears once per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// コースデータ：テキスト.
	/// </summary>
	public class DataCourseText {

		//! コースID
		public int course_id { get; set; }

		//! コース名
		public string course_name { get; set; }

		//! 説明
		public string description { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		/// <summary>
		/// The strings start null and the ints start at 0.
		/// </summary>
		public DataCourseText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "language", "course_id" };
			}
		}

		public static string DATA_NAME = "コースデータ：テキスト";

		public static string TABLE_NAME = "course_text";
	}
}
