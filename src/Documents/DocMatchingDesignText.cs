/*
 * Holds the per-language name of one matching design, mapping MatchingDesignId and
 * MatchingDesignName onto the base text's id and name storage. Entities look these texts up by
 * language, duplicate them through Clone or the Copy overloads, and sort them with CompareTo by id
 * and then language.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// マッチング設定テキスト
	/// </summary>
	public class DocMatchingDesignText : DocBaseText, ICloneable, IComparable {
		/// <summary>
		/// Placeholder with id -1 and a language code cast from -1.
		/// </summary>
		public static DocMatchingDesignText INVALID;
		static DocMatchingDesignText() {
			INVALID = new DocMatchingDesignText();
			INVALID = new DocMatchingDesignText() {
				MatchingDesignId = -1,
				LanguageCode = (LanguageCode)(-1),
			};
		}

		#region プロパティ ---------------------

		[XmlIgnore()]
		public override int Id {
			get {
				return MatchingDesignId;
			}
		}
		public int MatchingDesignId {
			get { return _Id; }
			set { _Id = value; }
		}
		public string MatchingDesignName {
			get { return Name; }
			set { Name = value; }
		}
		[XmlIgnore()]
		public bool IsValid {
			get {
				return Validator.isValidId( MatchingDesignId );
			}
		}
		#endregion

		#region ICloneable メンバー
		public int CompareTo(object obj) {
			var data = obj as DocMatchingDesignText;
			// Example: two texts of design 2 tie on id, so LanguageCode decides their order and
			// texts of one design stay grouped.
			int ret = this.MatchingDesignId.CompareTo( data.MatchingDesignId );
			if ( ret == 0 ) {
				ret = this.LanguageCode.CompareTo( data.LanguageCode );
			}
			return ret;
		}
		public object Clone() {
			var r = new DocMatchingDesignText();
			return Copy( this, r );
		}
		public DocMatchingDesignText Copy( DocMatchingDesignText docMatchingDesignText ) {
			var r = Copy( docMatchingDesignText, this );
			return r;
		}
		public static DocMatchingDesignText Copy( DocMatchingDesignText src, DocMatchingDesignText dst ) {
			// All field copying is delegated to Util.Copy, whose return value is passed back to
			// Clone and the instance Copy.
			return Util.Copy( src, dst ); ;
		}
		public override string ToString() {
			if ( IsValid ) {
				// Example: id 12 named Beta prints 0012 : Beta; an id that Validator.isValidId
				// rejects prints eight dashes.
				return string.Format( "{0:D4} : {1}", MatchingDesignId, MatchingDesignName );
			}
			return "--------";
		}

		#endregion

		/// <summary>
		/// マッチング設定テキストを作成する
		/// </summary>
		/// <param name="matchingDesignId"></param>
		/// <param name="languageCode"></param>
		/// <returns></returns>
		public static DocMatchingDesignText Create( int matchingDesignId, LanguageCode languageCode ) {
			// New texts start with DataStatusCode.New and the given id and language.
			var data = new DocMatchingDesignText() {
				DataStatusCode = DataStatusCode.New,
				MatchingDesignId = matchingDesignId,
				LanguageCode = languageCode,
			};
			return data;
		}
	}
}
