/*
 * Holds one friend invite setting: its id as the sole key, a url string, and the id of the mail
 * counted for the invite.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 友達招待データ.
	/// </summary>
	public class DataInviteFriend {

		//! 友達招待ID
		public int invite_friend_id { get; set; }

		//! URL(未使用)
		public string url { get; set; }

		//! 集計対象メール
		public int invite_target_mail_id { get; set; }

		/// <summary>
		/// url starts null and the two ints start at 0.
		/// </summary>
		public DataInviteFriend()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "invite_friend_id" };
			}
		}

		public static string DATA_NAME = "友達招待データ";

		public static string TABLE_NAME = "invite_friend";
	}
}
