/*
 * Holds the name and description of one terrain type for one language. The key is language with
 * landform_id, so each terrain has one row per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 地形データ：テキスト.
	/// </summary>
	public class DataLandformText {

		//! 説明
		public string description { get; set; }

		//! 地形ID
		public int landform_id { get; set; }

		//! 地形名
		public string landform_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataLandformText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Builds a fresh two-element list on every read.
				return new List<string>{ "language", "landform_id" };
			}
		}

		public static string DATA_NAME = "地形データ：テキスト";

		public static string TABLE_NAME = "landform_text";
	}
}
