/*
 * Holds one reward tier for a friend invite: the invite count range from min_invite_friend to
 * max_invite_friend and the mail_id given as the reward. Tiers are keyed by invite_friend_id and
 * slot_id.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 友達招待データ：報酬.
	/// </summary>
	public class DataInviteFriendReward {

		//! 友達招待ID
		public int invite_friend_id { get; set; }

		//! 紹介報酬(ユーザー)のメールID
		public int mail_id { get; set; }

		//! 紹介人数上限
		public int max_invite_friend { get; set; }

		//! 紹介人数下限
		public int min_invite_friend { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		public DataInviteFriendReward()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// For example, invite 1 with three tiers uses slots 1 to 3 under the same
				// invite_friend_id.
				return new List<string>{ "invite_friend_id", "slot_id" };
			}
		}

		public static string DATA_NAME = "友達招待データ：報酬";

		public static string TABLE_NAME = "invite_friend_reward";
	}
}
