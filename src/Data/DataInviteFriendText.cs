/*
 * Holds the name and description of one friend invite for one language. The key is language with
 * invite_friend_id, so one invite has one row per language.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 友達招待データ：テキスト.
	/// </summary>
	public class DataInviteFriendText {

		//! @note(コンテンツ反映時なくなる値)
		public string description { get; set; }

		//! 友達招待ID
		public int invite_friend_id { get; set; }

		//! 友達招待名
		public string invite_friend_name { get; set; }

		//! 言語 -> Language を参照
		public int language { get; set; }

		public DataInviteFriendText()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// Builds a new two-element list on every read.
				return new List<string>{ "language", "invite_friend_id" };
			}
		}

		public static string DATA_NAME = "友達招待データ：テキスト";

		public static string TABLE_NAME = "invite_friend_text";
	}
}
