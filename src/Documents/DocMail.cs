/*
 * Describes one mail row: its id, type, editor category, memo and the rewards it carries, with
 * each setter raising the inherited modified flag. DataMail flattens the reward ids into a CSV
 * field, MailEditorCategoryCodeName looks up the category's display name for the current tool
 * language, and mails sort by MailId. Cloning and Copy go through Util.Copy.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents {
	public class DocMail : DocBase , ICloneable , IComparable {

		/// <summary>
		/// Class Constructor
		/// </summary>
		public static DocMail INVALID;
		static DocMail() {
			INVALID = new DocMail();
			DocMail docMail = new DocMail {
				MailId = -1,
			};
			INVALID = docMail;
		}

		/*
		 * Properties
		 */

		[XmlIgnore]
		public override int Id { get { return MailId; } }
		public int MailId {
			get { 
				return mailId; 
			} set { 
				mailId = value ; 
				modified = true ; 
			} 
		}
		public MailTypeCode MailTypeCode {
			get {
				return mailTypeCode;
			} set { 
				mailTypeCode = value ;
				modified = true ; 
			} 
		}

		/// <summary>
		/// Only replacing the list marks the mail modified; adding or removing rewards on the
		/// returned list does not.
		/// </summary>
		public List<MailReward> MailRewardList {
			get {
				return mailRewardList;
			} set { 
				mailRewardList = value ;
				modified = true ; 
			} 
		}
		public MailEditorCategoryCode MailEditorCategoryCode {
			get {
				return mailEditorCategoryCode;
			} set { 
				mailEditorCategoryCode = value ;
				modified = true ; 
			} 
		}

		[XmlIgnore]
		public string MailEditorCategoryCodeName {
			get {
				// Throws KeyNotFoundException when the category has no entry in the code container
				// for the current language.
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				DocCode<MailEditorCategoryCode> docMailEditorCategoryCode = monsterDashCodeContainer.MailEditorCategoryCodeDictionary[MailEditorCategoryCode];
				string categoryName = docMailEditorCategoryCode.codeName;
				return categoryName;
			}
		}
		public string Memo { get { return memo; } set { memo = value ; modified = true ; } }

		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId( MailId ); } }

	
		/*
		 * Private
		 */
		private int mailId = -1;
		/// <summary>
		/// Defaults: the type is a cast -1 rather than a named member, the category starts as Etc,
		/// and the reward list starts empty.
		/// </summary>
		private MailTypeCode mailTypeCode = (MailTypeCode)(-1);
		private List<MailReward> mailRewardList = new List<MailReward>();
		private MailEditorCategoryCode mailEditorCategoryCode = MailEditorCategoryCode.Etc;
		private string memo = "";


		[XmlIgnore]
		public DataMail DataMail {
			get {
				// Reward ids keep the list's order and SlotId is dropped; rewards 3 then 8 give
				// the list [3, 8] that CSVParser.restoreInt turns into reward_id_csv.
				List<int> rewardIdList = new List<int>();
				MailRewardList.ForEach(mailReward => {
					rewardIdList.Add( mailReward.RewardId );
				});
				DataMail dataMail = new DataMail {
					mail_id = MailId,
					mail_type = (int)MailTypeCode,
					reward_id_csv = CSVParser.restoreInt(rewardIdList)
				};
				return dataMail;
			}
		}
		/*
		 * IComparable
		 */

		public int CompareTo( Object obj ) {
			DocMail other = obj as DocMail;
			return MailId.CompareTo(other.MailId);
		}

		/*
		 * ICloneable
		 */
		public object Clone() {
			DocMail docMail = new DocMail();
			return Copy(this , docMail);
		}
		public DocMail Copy( DocMail docMail ) {
			// Copies the argument into this mail, opposite to Clone.
			return Copy( docMail , this );
		}
		public static DocMail Copy( DocMail src , DocMail dst ) {
			return Util.Copy<DocMail>( src , dst );
		}

		public override string ToString() {
			if (IsValid) {
				return string.Format("{0:D4}", MailId);
			}
			return "--------";
		}

		public static DocMail Create( int mailId ) {
			DocMail docMail = new DocMail {
				DataStatusCode = DataStatusCode.New,
				MailId = mailId
			};
			return docMail;
		}


		/// <summary>
		/// Pairs a reward id with the slot it fills; only RewardId reaches DataMail.
		/// </summary>
		[Serializable]
		public class MailReward {
			public int SlotId { get; set; }
			public int RewardId { get; set; }
		}
	}
}
