/*
 * Holds one game design entry: an id, which alone is the key, and a raw param string that this
 * class leaves unparsed.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// ゲームデザインデータ.
	/// </summary>
	public class DataGameDesign {

		//! ゲームデザインID
		public int game_design_id { get; set; }

		//! パラメータ
		public string param { get; set; }

		public DataGameDesign()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a fresh one-element list on each access.
				return new List<string>{ "game_design_id" };
			}
		}

		public static string DATA_NAME = "ゲームデザインデータ";

		public static string TABLE_NAME = "game_design";
	}
}
