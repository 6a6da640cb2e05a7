/*
 * Holds the name and description of one rival in one language. The rival id and name are kept in
 * the inherited _Id and Name members. DataRivalText gives the data form, and CompareTo orders
 * texts by rival id and then by language.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocRivalText : DocBaseText, ICloneable, IComparable {
		public static DocRivalText INVALID;
		/// <summary>
		/// INVALID ends up with rival id -1 and language code -1 cast into the enum.
		/// </summary>
		static DocRivalText() {
			INVALID = new DocRivalText();
			DocRivalText docRivalText = new DocRivalText {
				RivalId = -1,
				LanguageCode = (LanguageCode)(-1)
			};
			INVALID = docRivalText;
		}

		[XmlIgnore]
		public override int Id {
			get { return RivalId; }
		}
		[XmlIgnore]
		public DataRivalText DataRivalText {
			get {
				DataRivalText dataRivalText = new DataRivalText {
					rival_id = RivalId,
					language = (int)LanguageCode,
					rival_name = RivalName,
					description = Description
				};
				return dataRivalText;
			}
		}
		/// <summary>
		/// Only a rename of the inherited _Id; RivalName below does the same for Name.
		/// </summary>
		public int RivalId {
			get { return _Id; }
			set { _Id = value; }
		}
		public string RivalName {
			get { return Name; }
			set { Name = value; }
		}
		[XmlIgnore]
		public bool IsValid {
			get { return Validator.isValidId( RivalId ); }
		}

		/// <summary>
		/// Orders by rival id and then by language. A null argument, or one of another type, makes
		/// the id read throw NullReferenceException.
		/// </summary>
		public int CompareTo( object obj ) {
			DocRivalText other = obj as DocRivalText;
			int result = RivalId.CompareTo( other.RivalId );
			if ( result == 0 ) {
				result = LanguageCode.CompareTo( other.LanguageCode );
			}

			return result;
		}

		public object Clone() {
			DocRivalText clone = new DocRivalText();
			return DocRivalText.Copy( this, clone );
		}
		public DocRivalText Copy( DocRivalText docRivalText ) {
			return DocRivalText.Copy( docRivalText, this );
		}
		public static DocRivalText Copy( DocRivalText src, DocRivalText dst ) {
			return Util.Copy( src, dst );
		}
		/// <summary>
		/// Rival 12 named "Kai" shows as "0012 : Kai"; a text that fails IsValid shows dashes.
		/// </summary>
		public override string ToString() {
			if ( IsValid ) {
				return string.Format( "{0:D4} : {1}", RivalId, RivalName );
			} else {
				return "--------";
			}
		}

		/// <summary>
		/// Sets the status to New; the name and description stay unset.
		/// </summary>
		public static DocRivalText Create(int rivalId, LanguageCode languageCode) {
			DocRivalText rivalText = new DocRivalText {
				DataStatusCode = DataStatusCode.New,
				RivalId = rivalId,
				LanguageCode = languageCode
			};
			return rivalText;
		}
	}
}
