/*
 * Holds one leader skill's name and description for one language. The id and name are stored in
 * inherited members and exposed under skill-specific names. DataLeaderSkillText flattens the
 * record for output, CompareTo orders by id and then language, and all copies go through the
 * static Copy.
 */
using System;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>リーダースキルテキストドキュメント</summary>
	public class DocLeaderSkillText : DocBaseText, ICloneable, IComparable
	{
		//--------------------------------------------------------------------------------
		// 無効値
		//--------------------------------------------------------------------------------
		public static DocLeaderSkillText INVALID;
		static DocLeaderSkillText() {
			INVALID = new DocLeaderSkillText();
			INVALID = new DocLeaderSkillText() {
				LeaderSkillId = -1,
				LanguageCode = LanguageCode.INVALID
			};
		}

		//--------------------------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override int Id {
			get {
				return LeaderSkillId;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public DataLeaderSkillText DataLeaderSkillText {
			get {
				// A new object is built on each read, and the language code is written as its
				// integer value.
				DataLeaderSkillText dataLeaderSkillText = new DataLeaderSkillText {
					leader_skill_id				= LeaderSkillId,
					language					= (int)LanguageCode,
					leader_skill_name			= LeaderSkillName,
					description					= Description
				};
				return dataLeaderSkillText;
			}
		}

		/// <summary>
		/// These wrappers assign the inherited members directly; unlike DocLeaderSkill's setters,
		/// they set no modified flag here.
		/// </summary>
		public int LeaderSkillId {
			get { return _Id; }
			set { _Id = value; }
		}

		public string LeaderSkillName {
			get { return Name; }
			set { Name = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid {
			get {
				return Validator.isValidId(LeaderSkillId);
			}
		}

		//--------------------------------------------------------------------------------
		// 比較と複製
		//--------------------------------------------------------------------------------
		public int CompareTo( object obj ) {
			DocLeaderSkillText docLeaderSkillText = obj as DocLeaderSkillText;
			// obj must be a DocLeaderSkillText. Ties on id fall through to the language, so the
			// texts of one skill sort by language code.
			int diff = LeaderSkillId.CompareTo( docLeaderSkillText.LeaderSkillId );
			if( diff == 0 ) {
				diff = LanguageCode.CompareTo( docLeaderSkillText.LanguageCode );
			}
			return diff;
		}

		public object Clone() {
			DocLeaderSkillText docLeaderSkillText = new DocLeaderSkillText();
			return Copy( this, docLeaderSkillText );
		}

		public DocLeaderSkillText Copy( DocLeaderSkillText DocLeaderSkillText ) {
			// The argument is the source and this instance is the target.
			return Copy( DocLeaderSkillText, this );
		}

		static public DocLeaderSkillText Copy( DocLeaderSkillText src, DocLeaderSkillText dst ) {
			return Util.Copy( src, dst );
		}

		public override string ToString() {
			if( IsValid == false ) {
				return "--------";
			}
			// Valid texts print as padded id and name, e.g. 0012 : name.
			return string.Format( "{0:D4} : {1}", LeaderSkillId, LeaderSkillName );
		}

		public static DocLeaderSkillText Create( int leaderSkillId, LanguageCode languageCode ) {

			// A fresh text starts with status New and the given id and language; name and
			// description keep their inherited defaults.
			DocLeaderSkillText docLeaderSkillText = new DocLeaderSkillText() {

				DataStatusCode		= DataStatusCode.New,

				LeaderSkillId = leaderSkillId,
				LanguageCode = languageCode
			};

			return docLeaderSkillText;
		}
	}
}
