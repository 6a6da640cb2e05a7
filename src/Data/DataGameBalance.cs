/*
 * Holds one game balance entry: an id, which alone is the key, and a raw param string that this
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
	/// ゲームバランスデータ.
	/// </summary>
	public class DataGameBalance {

		//! ゲームバランスID
		public int game_balance_id { get; set; }

		//! パラメータ
		public string param { get; set; }

		public DataGameBalance()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a fresh one-element list on each access.
				return new List<string>{ "game_balance_id" };
			}
		}

		public static string DATA_NAME = "ゲームバランスデータ";

		public static string TABLE_NAME = "game_balance";
	}
}
