using System;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Database;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ログインボーナスドキュメント管理クラス
	/// </summary>
	public class DocLoginBonusText : DocBaseText, ICloneable, IComparable
	{
		#region Constant Field
		#endregion

		#region Static Field

		/// <summary>
		/// Sentinel text with id -1 and LanguageCode.INVALID; the second assignment replaces the
		/// first.
		/// </summary>
		public static DocLoginBonusText INVALID;
		static DocLoginBonusText()
		{
			INVALID = new DocLoginBonusText();

			INVALID = new DocLoginBonusText()
			{
				LoginBonusId = -1,
				LanguageCode = LanguageCode.INVALID
			};
		}

		#endregion

		#region Exposed Properties
		[System.Xml.Serialization.XmlIgnore] public override int Id { get { return LoginBonusId; } }
		[System.Xml.Serialization.XmlIgnore]
		public DataLoginBonusText DataLoginBonusText
		{
			get
			{
				// Builds a new database record on every read; changes made to it are not kept.
				var dataText = new DataLoginBonusText()
				{
					login_bonus_id = LoginBonusId,
					language = (int)LanguageCode,
					login_bonus_name = LoginBonusName,
					description = Description
				};
				return dataText;
			}
		}
		/// <summary>
		/// Stored in the base _Id and Name fields, so Id, LoginBonusId and LoginBonusName always
		/// agree.
		/// </summary>
		public int LoginBonusId { get { return _Id; } set { _Id = value; } }
		public string LoginBonusName { get { return Name; } set { Name = value; } }
		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Data.Validator.isValidId(LoginBonusId);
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
			// obj must be a DocLoginBonusText; any other type gives null and the next line throws.
			var docLoginBonusText = obj as DocLoginBonusText;
			// Orders by id, then by language code.
			var rt = LoginBonusId.CompareTo(docLoginBonusText.LoginBonusId);
			if (rt == 0)
			{
				rt = LanguageCode.CompareTo(docLoginBonusText.LanguageCode);
			}
			return rt;
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		public object Clone()
		{
			var newObject = new DocLoginBonusText();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docLoginBonusText.
		/// </summary>
		/// <param name="docLoginBonusText">DocLoginBonusText.</param>
		public DocLoginBonusText Copy(DocLoginBonusText docLoginBonusText)
		{
			return Copy(docLoginBonusText, this);
		}

		/// <summary>
		/// Copies field by field through the SDK helper and returns dst.
		/// </summary>
		public static DocLoginBonusText Copy(DocLoginBonusText src, DocLoginBonusText dst)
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
				return string.Format("{0:D4} : {1}", LoginBonusId, LoginBonusName);
			}
			else
			{
				return "--------";
			}
		}

		/// <summary>
		/// Create the specified loginBonusId and languageCode.
		/// </summary>
		public static DocLoginBonusText Create(int loginBonusId, LanguageCode languageCode)
		{
			var docLoginBonusText = new DocLoginBonusText()
			{
				DataStatusCode = DataStatusCode.New,
				LoginBonusId = loginBonusId,
				LanguageCode = languageCode
			};
			return docLoginBonusText;
		}
		#endregion
	}
}
