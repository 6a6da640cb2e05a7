/*
 * Holds one invite-friend document: an id, a URL, a target mail id, a memo and a list of reward
 * slots, and each property setter raises the inherited modified flag. Two XmlIgnore read-only
 * properties project the document into data records: DataInviteFriend for the header and
 * DataInviteFriendRewardList with one record per reward slot, each stamped with this document's
 * id. INVALID, built in the static constructor with id -1, is a shared placeholder instance, and
 * IsValid judges a document by its id alone. Create builds a New-status document, Clone and both
 * Copy methods hand field copying to Util.Copy, and CompareTo orders documents by id.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	///------------------------------------------------------------------------
	/// <summary>
	/// DocInviteFriend.
    /// </summary> 
	///------------------------------------------------------------------------
    public class DocInviteFriend : DocBase, ICloneable, IComparable
	{
		#region Public member variables.

		///------------------------------------------------------------------------
		/// <summary>
		/// Invalid document data.
		/// </summary> 
		///------------------------------------------------------------------------
		public static DocInviteFriend INVALID;

		#endregion

		#region Public member methods.

		///------------------------------------------------------------------------
		/// <summary>
		/// Static initializer.
		/// </summary> 
		///------------------------------------------------------------------------
		static DocInviteFriend()
		{
			INVALID = new DocInviteFriend();
			// The instance left in INVALID is this one; because the initializer goes through the
			// InviteFriendId setter, it also carries the modified flag.
			DocInviteFriend invalid = new DocInviteFriend()
			{
				InviteFriendId = -1
			}; 
			INVALID = invalid; 
		}

		#endregion

		#region Public properties.

		///------------------------------------------------------------------------
		/// <summary>
		/// Get Document Id.
		/// </summary> 
		///------------------------------------------------------------------------
		[XmlIgnore]
		public override int Id	{ get { return this.InviteFriendId; } }

		///------------------------------------------------------------------------
		/// <summary>
		/// Get DataInviteFriend.
		/// </summary> 
		///------------------------------------------------------------------------
		[XmlIgnore]
		public DataInviteFriend DataInviteFriend
		{
			get {
				// A new record is built on every read, so edits to it never reach this document;
				// Memo is not carried over.
				var result = new DataInviteFriend() {
					invite_friend_id = this.InviteFriendId
					, url = this.Url
					, invite_target_mail_id = this.InviteTargetMailId
				};
				return result;
			}
		}

		///------------------------------------------------------------------------
		/// <summary>
		/// Get List of DataInviteFriendReward.
		/// </summary> 
		///------------------------------------------------------------------------
		[XmlIgnore]
		public List<DataInviteFriendReward> DataInviteFriendRewardList
		{
			// Builds a new list on every read, empty when there are no slots. For example, id 5
			// with one slot {SlotId 1, Min 0, Max 2, MailId 10} yields one record (5, 1, 0, 2,
			// 10). A null InviteFriendRewardList makes this getter throw NullReferenceException.
			get { 
				var dataInviteFriendRewardList = new List<DataInviteFriendReward>();
				this.InviteFriendRewardList.ForEach(inviteFriendReward => {
					var dataInviteFriendReward = new DataInviteFriendReward() {
						invite_friend_id = this.InviteFriendId
						, slot_id = inviteFriendReward.SlotId
						, min_invite_friend = inviteFriendReward.MinInviteFriend
						, max_invite_friend = inviteFriendReward.MaxInviteFriend
						, mail_id = inviteFriendReward.MailId
					};
					dataInviteFriendRewardList.Add(dataInviteFriendReward);
				});
				return dataInviteFriendRewardList;
			}
		}

		///------------------------------------------------------------------------
		/// <summary>
		/// InviteFriendId.
		/// </summary> 
		///------------------------------------------------------------------------
        public int InviteFriendId {
			get { return this.inviteFriendId; }
			// Each setter marks the document modified even when the new value equals the old one.
			set { this.inviteFriendId = value; this.modified = true; }
        }

		///------------------------------------------------------------------------
		/// <summary>
		/// List of InviteFriendReward.
		/// </summary> 
		///------------------------------------------------------------------------
		public List<InviteFriendReward> InviteFriendRewardList {
			get { return this.inviteFriendRewardList; }
			set { this.inviteFriendRewardList = value; this.modified = true; }
		}
		///------------------------------------------------------------------------
		/// <summary>
		/// Url.
		/// </summary> 
		///------------------------------------------------------------------------
		public String Url
		{
			get { return this.url; }
			set { this.url = value; this.modified = true; }
		}
		///------------------------------------------------------------------------
		/// <summary>
		/// Memo.
		/// </summary> 
		///------------------------------------------------------------------------
		public String Memo
		{
			get { return this.memo; }
			set { this.memo = value; this.modified = true; }
		}
		///------------------------------------------------------------------------
		/// <summary>
		/// InviteTargetMailId.
		/// </summary> 
		///------------------------------------------------------------------------
		public int InviteTargetMailId
		{
			get { return this.inviteTargetMailId; }
			set { this.inviteTargetMailId = value; this.modified = true; }
		}


		/// <summary>
		/// Depends only on InviteFriendId; whether the default -1 counts as valid is decided by
		/// Validator.isValidId.
		/// </summary>
		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId(this.InviteFriendId); } }

		#endregion
		
		#region Public methods.

		///
		///
		/// IComparable
		///
		///
		public int CompareTo(object obj)
		{
			// A null or non-DocInviteFriend argument becomes null here, and the next line then
			// throws NullReferenceException.
			var toComp = obj as DocInviteFriend;
			// Ascending by InviteFriendId; documents with equal ids compare as 0 whatever their
			// other fields hold.
			return this.InviteFriendId.CompareTo(toComp.InviteFriendId);
		}

		///
		///
		/// ICloneable 
		///
		///
		public Object Clone()
		{
			DocInviteFriend doc = new DocInviteFriend();
			// A fresh default instance is filled from this one; how deep the copy goes, including
			// whether the reward list object is shared, is up to Util.Copy.
			return DocInviteFriend.Copy(this, doc); 
		}

		///
		///
		/// ICloneable 
		///
		///
		public DocInviteFriend Copy(DocInviteFriend docInviteFriend)
        {
            // The argument is the source and this instance the destination, the opposite direction
            // from Clone.
            return DocInviteFriend.Copy(docInviteFriend, this);
        }

		public static DocInviteFriend Copy(DocInviteFriend src, DocInviteFriend dst)
        {
			// src is read and dst written; the returned value is whatever Util.Copy returns.
			return Util.Copy<DocInviteFriend>(src, dst);
        }

		///------------------------------------------------------------------------
		/// <summary>
		/// 文字列へ変換。
		/// </summary> 
		///------------------------------------------------------------------------
		public override string ToString() {
			if (this.IsValid) {
				// Zero-pads to at least four digits: 7 gives "0007", 12345 stays "12345".
				String str = String.Format("{0:D4}", this.InviteFriendId);
				return str;
			} else {
				// Eight dashes mark a document whose id fails IsValid, such as INVALID.
				return "--------";
			}
		}

		#endregion
		#region Static member methods.


		///------------------------------------------------------------------------
		/// <summary>
		/// Create new Doc.
		/// </summary> 
		///------------------------------------------------------------------------
		public static DocInviteFriend Create(int inviteFriendId)
		{
			// New documents start with New status and an empty reward list, not the null that
			// setting the list could leave.
			DocInviteFriend docInviteFriend = new DocInviteFriend() {
					DataStatusCode = DataStatusCode.New
					, InviteFriendId = inviteFriendId
					, InviteFriendRewardList = new List<DocInviteFriend.InviteFriendReward>()
				};
			// Url and Memo keep their empty-string defaults and InviteTargetMailId stays -1.
			return docInviteFriend;
		}

		#endregion
		#region Private member variables.

		///------------------------------------------------------------------------
		/// <summary>
		/// Document Id.
		/// </summary> 
		///------------------------------------------------------------------------
		private int inviteFriendId = -1;
		///------------------------------------------------------------------------
		/// <summary>
		/// List of InviteFriendReward.
		/// </summary> 
		///------------------------------------------------------------------------
		private List<InviteFriendReward> inviteFriendRewardList = new List<InviteFriendReward>();
		///------------------------------------------------------------------------
		/// <summary>
		/// Url.
		/// </summary> 
		///------------------------------------------------------------------------
		private String url = "";
		///------------------------------------------------------------------------
		/// <summary>
		/// InviteTargetMailId.
		/// </summary> 
		///------------------------------------------------------------------------
		private int inviteTargetMailId = -1;
		///------------------------------------------------------------------------
		/// <summary>
		/// Memo.
		/// </summary> 
		///------------------------------------------------------------------------
		private String memo = "";

		#endregion
		
		///------------------------------------------------------------------------
		/// <summary>
		/// InviteFriendReward.
		/// </summary> 
		///------------------------------------------------------------------------
		[Serializable()]
		public class InviteFriendReward
		{
			/// <summary>
			/// One reward slot; nothing here checks that MinInviteFriend is at most MaxInviteFriend
			/// or that SlotId values are unique within a list.
			/// </summary>
			public int SlotId { get; set; }
			public int MinInviteFriend { get; set; }
			public int MaxInviteFriend { get; set; }
			public int MailId { get; set; }
		}
	}
}
