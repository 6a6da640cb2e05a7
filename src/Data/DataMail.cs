/*
 * Holds one mail definition: an integer mail type code, the reward ids packed into one
 * comma-separated string, and mail_id as the sole key.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// メールデータ.
	/// </summary>
	public class DataMail {

		//! メールID
		public int mail_id { get; set; }

		//! メールタイプ -> sf2/00/data/common/mail_type_list.xml を参照
		public int mail_type { get; set; }

		//! 報酬ID（CSVで複数指定可能）
		public string reward_id_csv { get; set; }

		public DataMail()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Returns a new one-element list on each read.
				return new List<string>{ "mail_id" };
			}
		}

		public static string DATA_NAME = "メールデータ";

		public static string TABLE_NAME = "mail";
	}
}
