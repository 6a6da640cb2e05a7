/*
 * Wraps one multi-match design together with its per-language texts so they can be edited,
 * compared and copied as a unit. SetupEntity joins loaded designs to texts whose id matches,
 * Create builds a new design with one fresh text per requested language, and Clone and Copy
 * deep-copy both parts. Id and DataStatusCode delegate to the wrapped DocMultiMatchDesign, which
 * must therefore be assigned first. Modified combines the entity's own flag with the design's and
 * every text's, and ResetModified clears them together. Displayed names come from the text for
 * ToolDataContainer.LanguageCode.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// DocMultiMatchDesignのエンティティ
	/// </summary>
	public class DocMultiMatchDesignEntity : DocBaseEntity,ICloneable,IComparable {
		/// <summary>
		/// Placeholder built from DocMultiMatchDesign.INVALID and one text of id -1 for the tool
		/// language current at type initialisation; ToString checks for it to print dashes.
		/// </summary>
		public static DocMultiMatchDesignEntity INVALID;
		static DocMultiMatchDesignEntity() {
			DocMultiMatchDesign docMultiMatchDesign = DocMultiMatchDesign.INVALID;
			Dictionary<LanguageCode, DocMultiMatchDesignText> docMultiMatchDesignTextDictionary = CreateMultiMatchDesignTextDictionary(
				-1
				);
			INVALID = new DocMultiMatchDesignEntity() {
				DocMultiMatchDesign = docMultiMatchDesign,
				DocMultiMatchDesignTextDictionary =
					docMultiMatchDesignTextDictionary
			};
		}


		[XmlIgnore()]
		public override int Id {
			get {
				// No stored id of its own; replacing DocMultiMatchDesign changes this value.
				return DocMultiMatchDesign.MultiMatchDesignId;
			}
		}
		public override DataStatusCode DataStatusCode {
			get {
				return DocMultiMatchDesign.DataStatusCode;
			}

			set {
				// Status is written into the wrapped design, so DocMultiMatchDesign must already
				// be set or this throws NullReferenceException.
				DocMultiMatchDesign.DataStatusCode = value;
			}
		}

		[XmlIgnore()]
		public DocMultiMatchDesign DocMultiMatchDesign { get; set; }
		[XmlIgnore()]
		public Dictionary<LanguageCode, DocMultiMatchDesignText> DocMultiMatchDesignTextDictionary { get; set; }
		[XmlIgnore()]
		public bool Modified {
			get {
				// True if the entity, the design or any single text has changed; the loop returns
				// as soon as one modified text is found.
				if ( base.Modified || DocMultiMatchDesign.Modified ) {
					return true;
				}
				foreach ( KeyValuePair<LanguageCode,DocMultiMatchDesignText> kvp in DocMultiMatchDesignTextDictionary ) {
					if ( kvp.Value.Modified )
						return true;
				}
				return false;
			}
		}

		public string MultiMatchDesignName {
			get {
				// The current tool language must have a text here, otherwise the indexer throws
				// KeyNotFoundException.
				var docMultiMatchDesignText = DocMultiMatchDesignTextDictionary[ToolDataContainer.LanguageCode];
				var MultiMatchDesignName = docMultiMatchDesignText.MultiMatchDesignName;
				return MultiMatchDesignName;
			}
		}

		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			// Needs an existing text for srcLanguageCode; the result is a clone of it carrying the
			// new language code.
			DocMultiMatchDesignText srcText = DocMultiMatchDesignTextDictionary[srcLanguageCode];
			DocMultiMatchDesignText docText = srcText.Clone() as DocMultiMatchDesignText;
			docText.LanguageCode = languageCode;
			// Assigning through the indexer overwrites any text already held for languageCode.
			DocMultiMatchDesignTextDictionary[languageCode] = docText;
			return docText;
		}

		public override void ResetModified() {
			// Resets the flag on every level so Modified reports false afterwards.
			modified = false;
			DocMultiMatchDesign.ResetModified();
			foreach ( var kvp in DocMultiMatchDesignTextDictionary )
				kvp.Value.ResetModified();
		}

		#region ICloneable メンバー

		public int CompareTo(object obj) {
			DocMultiMatchDesignEntity entity = obj as DocMultiMatchDesignEntity;
			// Compares by Id, which is the design's MultiMatchDesignId.
			return Id.CompareTo( entity.Id );
		}
		public object Clone() {
			DocMultiMatchDesignEntity copy = new DocMultiMatchDesignEntity();
			return Copy( this, copy );
		}
		public DocMultiMatchDesignEntity Copy( DocMultiMatchDesignEntity docMultiMatchDesignEntity ) {
			// Fills this instance from the argument, the opposite direction to the static
			// overload's (src, dst) order.
			return Copy( docMultiMatchDesignEntity, this );
		}
		public static DocMultiMatchDesignEntity Copy( DocMultiMatchDesignEntity src, DocMultiMatchDesignEntity dst ) {
			// Each text is cloned into a new dictionary, so the copy edits independently of src;
			// whatever texts dst held before are discarded.
			Dictionary<LanguageCode, DocMultiMatchDesignText> docMultiMatchDesignTextDictionary = new Dictionary<LanguageCode, DocMultiMatchDesignText>();
			foreach ( var kvp in src.DocMultiMatchDesignTextDictionary ) {
				LanguageCode languageCode = kvp.Key;
				DocMultiMatchDesignText docMultiMatchDesignText = kvp.Value;
				docMultiMatchDesignTextDictionary.Add( languageCode, docMultiMatchDesignText.Clone() as DocMultiMatchDesignText );
			}
			// Status comes along with the cloned design, since the entity stores none itself.
			dst.DocMultiMatchDesign = src.DocMultiMatchDesign.Clone() as DocMultiMatchDesign;
			dst.DocMultiMatchDesignTextDictionary = docMultiMatchDesignTextDictionary;
			return dst;
		}
		public override string ToString() {
			// Example: id 0 named Main in the current language prints 0000:Main; the INVALID
			// placeholder prints eight dashes.
			if ( this != INVALID ) {
				return string.Format( "{0:D4}:{1}",
				DocMultiMatchDesign.MultiMatchDesignId,
				DocMultiMatchDesignTextDictionary[ToolDataContainer.LanguageCode].MultiMatchDesignName
				);
			}
			return "--------";
		}
		#endregion

		/// <summary>
		/// マッチング設定テキスト辞書を作成する
		/// </summary>
		/// <param name="multiMatchDesignId"></param>
		/// <returns></returns>
		private static Dictionary<LanguageCode, DocMultiMatchDesignText> CreateMultiMatchDesignTextDictionary( int multiMatchDesignId ) {
			// Only the static constructor calls this, giving the placeholder a single text in the
			// current tool language.
			return CreateMultiMatchDesignTextDictionary( multiMatchDesignId, new List<LanguageCode> { ToolDataContainer.LanguageCode } );
		}
		private static Dictionary<LanguageCode, DocMultiMatchDesignText> CreateMultiMatchDesignTextDictionary( int multiMatchDesignId, List<LanguageCode> languageCodeList ) {
			Dictionary<LanguageCode, DocMultiMatchDesignText> docMultiMatchDesignTextDictionary = new Dictionary<LanguageCode, DocMultiMatchDesignText>();
			// No languages gives an empty dictionary; a repeated language makes Add throw
			// ArgumentException.
			foreach ( LanguageCode languageCode in languageCodeList ) {
				var docMultiMatchDesignText = DocMultiMatchDesignText.Create( multiMatchDesignId, languageCode );
				docMultiMatchDesignTextDictionary.Add( languageCode, docMultiMatchDesignText );
			}
			return docMultiMatchDesignTextDictionary;
		}

		public static DocMultiMatchDesignEntity Create( int MultiMatchDesignId, List<LanguageCode> languageCodeList ) {
			var docMultiMatchDesign = DocMultiMatchDesign.Create( MultiMatchDesignId );
			Dictionary<LanguageCode, DocMultiMatchDesignText> docMultiMatchDesignTextDictionary = CreateMultiMatchDesignTextDictionary( MultiMatchDesignId, languageCodeList );
			// The design has to be assigned before DataStatusCode here, since that setter writes
			// into it.
			var docMultiMatchDesignEntity =
				new DocMultiMatchDesignEntity() {
					DocMultiMatchDesign = docMultiMatchDesign,
					DataStatusCode = DataStatusCode.New,
					DocMultiMatchDesignTextDictionary = docMultiMatchDesignTextDictionary
				};
			return docMultiMatchDesignEntity;
		}


		public static List<DocMultiMatchDesignEntity> SetupEntity( List<DocMultiMatchDesign> docMultiMatchDesignList,
																Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary ) {
			List<DocMultiMatchDesignEntity> docMultiMatchDesignEntityList = new List<DocMultiMatchDesignEntity>();
			// Each design collects, from every language bundle, the texts with its
			// MultiMatchDesignId, keyed by the text's LanguageCode. Example: id 0 found in two
			// language bundles yields two entries. A second text with the same language and id
			// throws ArgumentException from Add; no matching texts leaves the dictionary empty.
			foreach ( DocMultiMatchDesign docMultiMatchDesign in docMultiMatchDesignList ) {
				Dictionary<LanguageCode, DocMultiMatchDesignText> docMultiMatchDesignTextDictionary = new Dictionary<LanguageCode, DocMultiMatchDesignText>();
				int multiMatchDesignId = docMultiMatchDesign.MultiMatchDesignId;
				foreach ( KeyValuePair<LanguageCode, DocMonsterDashText> kv in docMonsterDashTextDictionary ) {
					var docMonsterDashText = kv.Value;
					foreach ( DocMultiMatchDesignText docMultiMatchDesignText in docMonsterDashText.DocMultiMatchDesignTextList ) {
						if ( docMultiMatchDesignText.MultiMatchDesignId == multiMatchDesignId ) {
							docMultiMatchDesignTextDictionary.Add( docMultiMatchDesignText.LanguageCode, docMultiMatchDesignText );
						}
					}
				}
				// The loaded design and texts are shared by reference, and the design's existing
				// status is kept.
				DocMultiMatchDesignEntity docMultiMatchDesignEntity = new DocMultiMatchDesignEntity() {
					DocMultiMatchDesign = docMultiMatchDesign,
					DocMultiMatchDesignTextDictionary = docMultiMatchDesignTextDictionary
				};
				docMultiMatchDesignEntityList.Add( docMultiMatchDesignEntity );
			}
			return docMultiMatchDesignEntityList;
		}
		public DocMultiMatchDesignEntity() {
		}
	}
}
