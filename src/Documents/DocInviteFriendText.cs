using System;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Database;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// 招待報酬ドキュメント管理クラス
	/// </summary>
	public class DocInviteFriendText : DocBaseText, ICloneable, IComparable
	{
		#region Constant Field
		#endregion

		#region Static Field

		/// <summary>
		/// Sentinel text with id -1 and LanguageCode.INVALID; the second assignment in the static
		/// constructor replaces the first.
		/// </summary>
		public static DocInviteFriendText INVALID;
		static DocInviteFriendText()
		{
			INVALID = new DocInviteFriendText();

			INVALID = new DocInviteFriendText()
			{
				InviteFriendId = -1,
				LanguageCode = LanguageCode.INVALID
			};
		}

		#endregion

		#region Exposed Properties
		[System.Xml.Serialization.XmlIgnore] public override int Id { get { return InviteFriendId; } }
		[System.Xml.Serialization.XmlIgnore]
		public DataInviteFriendText DataInviteFriendText
		{
			get
			{
				// Builds a new database record on every read, so edits made to the returned object
				// are not kept.
				var dataText = new DataInviteFriendText()
				{
					invite_friend_id = InviteFriendId,
					language = (int)LanguageCode,
					invite_friend_name = InviteFriendName,
					description = Description
				};
				return dataText;
			}
		}
		/// <summary>
		/// Stored in the base _Id and Name fields, so Id, InviteFriendId and InviteFriendName
		/// always agree.
		/// </summary>
		public int InviteFriendId { get { return _Id; } set { _Id = value; } }
		public string InviteFriendName { get { return Name; } set { Name = value; } }
		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Data.Validator.isValidId(InviteFriendId);
			}
		}
		#endregion
		#region public Methods

		#endregion

		#region implemented abstract members of DocBaseText

		/// <summary>
		/// Compare the specified obj.
		/// </summary>
		/// <param name="obj">Object.</param>
		public int CompareTo(object obj)
		{
			// obj must be a DocInviteFriendText; any other type gives null and the next line
			// throws.
			var docInviteFriendText = obj as DocInviteFriendText;
			// Orders by id, then by language code.
			var rt = InviteFriendId.CompareTo(docInviteFriendText.InviteFriendId);
			if (rt == 0)
			{
				rt = LanguageCode.CompareTo(docInviteFriendText.LanguageCode);
			}
			return rt;
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		public object Clone()
		{
			var newObject = new DocInviteFriendText();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docInviteFriendText.
		/// </summary>
		/// <param name="docInviteFriendText">DocInviteFriendText.</param>
		public DocInviteFriendText Copy(DocInviteFriendText docInviteFriendText)
		{
			return Copy(docInviteFriendText, this);
		}

		/// <summary>
		/// Copies field by field through the SDK helper and returns dst.
		/// </summary>
		public static DocInviteFriendText Copy(DocInviteFriendText src, DocInviteFriendText dst)
		{
			return Gallerex.Sdk.Util.Util.Copy(src, dst);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocBaseText"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocBaseText"/>.</returns>
		public override string ToString()
		{
			// Texts whose id fails the validator, including the sentinel, display as dashes.
			if (IsValid)
			{
				return string.Format("{0:D4} : {1}", InviteFriendId, InviteFriendName);
			}
			else
			{
				return "--------";
			}
		}

		/// <summary>
		/// Create the specified inviteFriendId and languageCode.
		/// </summary>
		public static DocInviteFriendText Create(int inviteFriendId, LanguageCode languageCode)
		{
			var docInviteFriendText = new DocInviteFriendText()
			{
				DataStatusCode = DataStatusCode.New,
				InviteFriendId = inviteFriendId,
				LanguageCode = languageCode
			};
			return docInviteFriendText;
		}
		#endregion
	}
}
