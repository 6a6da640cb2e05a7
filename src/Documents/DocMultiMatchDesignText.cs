/*
 * Holds the name of one multi-match design in one language, storing MultiMatchDesignId and
 * MultiMatchDesignName in the base text's id and name fields. Entities index these by language,
 * copy them through Clone or the Copy overloads, and sort them with CompareTo by id and then
 * language.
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
	public class DocMultiMatchDesignText : DocBaseText, ICloneable, IComparable {
		/// <summary>
		/// Placeholder with id -1 and a language code cast from -1.
		/// </summary>
		public static DocMultiMatchDesignText INVALID;
		static DocMultiMatchDesignText() {
			INVALID = new DocMultiMatchDesignText();
			INVALID = new DocMultiMatchDesignText() {
				MultiMatchDesignId = -1,
				LanguageCode = (LanguageCode)(-1),
			};
		}

		#region プロパティ ---------------------

		[XmlIgnore()]
		public override int Id {
			get {
				return MultiMatchDesignId;
			}
		}
		public int MultiMatchDesignId {
			get { return _Id; }
			set { _Id = value; }
		}
		public string MultiMatchDesignName {
			get { return Name; }
			set { Name = value; }
		}
		[XmlIgnore()]
		public bool IsValid {
			get {
				return Validator.isValidId( MultiMatchDesignId );
			}
		}
		#endregion

		#region ICloneable メンバー
		public int CompareTo(object obj) {
			var data = obj as DocMultiMatchDesignText;
			// Ties on id are broken by LanguageCode, so texts of the same design sort together,
			// ordered by language.
			int ret = this.MultiMatchDesignId.CompareTo( data.MultiMatchDesignId );
			if ( ret == 0 ) {
				ret = this.LanguageCode.CompareTo( data.LanguageCode );
			}
			return ret;
		}
		public object Clone() {
			var r = new DocMultiMatchDesignText();
			return Copy( this, r );
		}
		public DocMultiMatchDesignText Copy( DocMultiMatchDesignText docMultiMatchDesignText ) {
			var r = Copy( docMultiMatchDesignText, this );
			return r;
		}
		public static DocMultiMatchDesignText Copy( DocMultiMatchDesignText src, DocMultiMatchDesignText dst ) {
			// Util.Copy performs the field copy; its return value is handed back to Clone and the
			// instance Copy.
			return Util.Copy( src, dst ); ;
		}
		public override string ToString() {
			if ( IsValid ) {
				// Example: id 0 named Main prints 0000 : Main; an id that Validator.isValidId
				// rejects prints eight dashes.
				return string.Format( "{0:D4} : {1}", MultiMatchDesignId, MultiMatchDesignName );
			}
			return "--------";
		}

		#endregion

		/// <summary>
		/// マッチング設定テキストを作成する
		/// </summary>
		/// <param name="multiMatchDesignId"></param>
		/// <param name="languageCode"></param>
		/// <returns></returns>
		public static DocMultiMatchDesignText Create( int multiMatchDesignId, LanguageCode languageCode ) {
			// Fresh texts are marked DataStatusCode.New with the given id and language.
			var data = new DocMultiMatchDesignText() {
				DataStatusCode = DataStatusCode.New,
				MultiMatchDesignId = multiMatchDesignId,
				LanguageCode = languageCode,
			};
			return data;
		}
	}
}
