/*
 * Holds the name and description of one passive skill in one language. The skill id and name are
 * kept in the inherited _Id and Name members, and the language and description come from the base
 * class. DataPassiveSkillText produces the data form, and the entity class creates, clones and
 * compares these texts.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocPassiveSkillText : DocBaseText, ICloneable, IComparable {
		public static DocPassiveSkillText INVALID;
		/// <summary>
		/// INVALID ends up with id -1 and a language code of -1 cast into the enum.
		/// </summary>
		static DocPassiveSkillText() {
			INVALID = new DocPassiveSkillText();
			DocPassiveSkillText docPassiveSkillText = new DocPassiveSkillText {
				PassiveSkillId = -1,
				LanguageCode = (LanguageCode)(-1)
			};
			INVALID = docPassiveSkillText;
		}

		[XmlIgnore]
		public override int Id {
			get { return PassiveSkillId; }
		}
		[XmlIgnore]
		public DataPassiveSkillText DataPassiveSkillText {
			get {
				DataPassiveSkillText dataPassiveSkillText = new DataPassiveSkillText {
					passive_skill_id = PassiveSkillId,
					language = ( int ) LanguageCode,
					passive_skill_name = PassiveSkillName,
					description = Description
				};
				return dataPassiveSkillText;
			}
		}
		/// <summary>
		/// These properties only rename the inherited _Id and Name, so reading or writing either
		/// one touches the same storage as the base class.
		/// </summary>
		public int PassiveSkillId {
			get { return _Id; }
			set { _Id = value; }
		}
		public string PassiveSkillName {
			get { return Name; }
			set { Name = value; }
		}
		[XmlIgnore]
		public bool IsValid {
			get { return Validator.isValidId( PassiveSkillId ); }
		}

		/// <summary>
		/// Orders by skill id and then by language. An argument that is null or not a
		/// DocPassiveSkillText makes the id read throw NullReferenceException.
		/// </summary>
		public int CompareTo( object obj ) {
			DocPassiveSkillText other = obj as DocPassiveSkillText;
			int result = PassiveSkillId.CompareTo( other.PassiveSkillId );
			if ( result == 0 ) {
				result = LanguageCode.CompareTo( other.LanguageCode );
			}

			return result;
		}

		public object Clone() {
			DocPassiveSkillText clone = new DocPassiveSkillText();
			return DocPassiveSkillText.Copy( this, clone );
		}
		public DocPassiveSkillText Copy( DocPassiveSkillText docPassiveSkillText ) {
			return DocPassiveSkillText.Copy( docPassiveSkillText, this );
		}
		public static DocPassiveSkillText Copy( DocPassiveSkillText src, DocPassiveSkillText dst ) {
			return Util.Copy( src, dst );
		}
		/// <summary>
		/// Pads the id to at least four digits and puts the name after it, so id 7 named "Dash"
		/// shows as "0007 : Dash".
		/// </summary>
		public override string ToString() {
			if ( IsValid ) {
				return string.Format( "{0:D4} : {1}", PassiveSkillId, PassiveSkillName );
			} else {
				return "--------";
			}
		}

		/// <summary>
		/// Sets the status to New and leaves the name and description unset.
		/// </summary>
		public static DocPassiveSkillText Create(int passiveSkillId, LanguageCode languageCode) {
			DocPassiveSkillText skillText = new DocPassiveSkillText {
				DataStatusCode = DataStatusCode.New,
				PassiveSkillId = passiveSkillId,
				LanguageCode = languageCode
			};
			return skillText;
		}
	}
}
