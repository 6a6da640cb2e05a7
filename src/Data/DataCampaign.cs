/*
 * Holds one campaign row: its id, which alone is the key, an integer campaign type, and a param
 * string kept as raw text.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// キャンペーンデータ.
	/// </summary>
	public class DataCampaign {

		//! キャンペーンID
		public int campaign_id { get; set; }

		//! キャンペーンタイプ
		public int campaign_type { get; set; }

		//! パラメータ
		public string param { get; set; }

		public DataCampaign()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "campaign_id" };
			}
		}

		/// <summary>
		/// Static and not readonly, so an assignment here changes the name seen by all code that
		/// uses the class.
		/// </summary>
		public static string DATA_NAME = "キャンペーンデータ";

		public static string TABLE_NAME = "campaign";
	}
}
