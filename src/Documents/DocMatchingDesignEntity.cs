/*
 * Pairs one matching design record with its per-language text records and treats them as one
 * editable unit. SetupEntity joins loaded designs to their texts by id, Create builds a new unit
 * with one fresh text per requested language, and Clone and Copy deep-copy both parts. Id and
 * DataStatusCode have no storage here; they are read from and written through the wrapped
 * DocMatchingDesign, so that object must be set before either is touched. The unit counts as
 * modified if its own flag, the design's flag or any text's flag is set, and ResetModified clears
 * all three levels. Name lookups and ToString use the current tool language,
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
	/// DocMatchingDesignのエンティティ
	/// </summary>
	public class DocMatchingDesignEntity : DocBaseEntity,ICloneable,IComparable {
		/// <summary>
		/// Placeholder holding DocMatchingDesign.INVALID and a single text of id -1 for whatever
		/// tool language is current when the type is first initialised; ToString compares against
		/// it to print dashes.
		/// </summary>
		public static DocMatchingDesignEntity INVALID;
		static DocMatchingDesignEntity() {
			DocMatchingDesign docMatchingDesign = DocMatchingDesign.INVALID;
			Dictionary<LanguageCode, DocMatchingDesignText> docMatchingDesignTextDictionary = CreateMatchingDesignTextDictionary(
				-1
				);
			INVALID = new DocMatchingDesignEntity() {
				DocMatchingDesign = docMatchingDesign,
				DocMatchingDesignTextDictionary =
					docMatchingDesignTextDictionary
			};
		}


		[XmlIgnore()]
		public override int Id {
			get {
				// Always the wrapped design's MatchingDesignId, so replacing DocMatchingDesign
				// changes the entity's Id too.
				return DocMatchingDesign.MatchingDesignId;
			}
		}
		public override DataStatusCode DataStatusCode {
			get {
				return DocMatchingDesign.DataStatusCode;
			}

			set {
				// Writes straight into the design, so setting status before DocMatchingDesign is
				// assigned throws NullReferenceException.
				DocMatchingDesign.DataStatusCode = value;
			}
		}

		[XmlIgnore()]
		public DocMatchingDesign DocMatchingDesign { get; set; }
		[XmlIgnore()]
		public Dictionary<LanguageCode, DocMatchingDesignText> DocMatchingDesignTextDictionary { get; set; }
		[XmlIgnore()]
		public bool Modified {
			get {
				// A change anywhere in the unit counts; the text loop below returns at the first
				// modified text, and an empty dictionary adds nothing.
				if ( base.Modified || DocMatchingDesign.Modified ) {
					return true;
				}
				foreach ( KeyValuePair<LanguageCode,DocMatchingDesignText> kvp in DocMatchingDesignTextDictionary ) {
					if ( kvp.Value.Modified )
						return true;
				}
				return false;
			}
		}

		public string MatchingDesignName {
			get {
				// Requires a text for the current tool language; if none is stored, the dictionary
				// indexer throws KeyNotFoundException.
				var docMatchingDesignText = DocMatchingDesignTextDictionary[ToolDataContainer.LanguageCode];
				var MatchingDesignName = docMatchingDesignText.MatchingDesignName;
				return MatchingDesignName;
			}
		}

		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			// The source language must already have a text; the new text starts as a clone of it
			// and is then retagged with the target language.
			DocMatchingDesignText srcText = DocMatchingDesignTextDictionary[srcLanguageCode];
			DocMatchingDesignText docText = srcText.Clone() as DocMatchingDesignText;
			docText.LanguageCode = languageCode;
			// Indexer assignment replaces any text already stored under languageCode instead of
			// throwing as Add would.
			DocMatchingDesignTextDictionary[languageCode] = docText;
			return docText;
		}

		public override void ResetModified() {
			// Clears the entity, the design and every text, so Modified reads false until the next
			// edit at any level.
			modified = false;
			DocMatchingDesign.ResetModified();
			foreach ( var kvp in DocMatchingDesignTextDictionary )
				kvp.Value.ResetModified();
		}

		#region ICloneable メンバー

		public int CompareTo(object obj) {
			DocMatchingDesignEntity entity = obj as DocMatchingDesignEntity;
			// Orders entities by Id alone, that is, by the design's MatchingDesignId.
			return Id.CompareTo( entity.Id );
		}
		public object Clone() {
			DocMatchingDesignEntity copy = new DocMatchingDesignEntity();
			return Copy( this, copy );
		}
		public DocMatchingDesignEntity Copy( DocMatchingDesignEntity docMatchingDesignEntity ) {
			// Copies from the argument into this instance, the reverse of the static overload's
			// parameter order.
			return Copy( docMatchingDesignEntity, this );
		}
		public static DocMatchingDesignEntity Copy( DocMatchingDesignEntity src, DocMatchingDesignEntity dst ) {
			// A new dictionary of cloned texts is built, so src and dst share neither the
			// dictionary nor the text objects; dst's earlier texts are dropped, not merged.
			Dictionary<LanguageCode, DocMatchingDesignText> docMatchingDesignTextDictionary = new Dictionary<LanguageCode, DocMatchingDesignText>();
			foreach ( var kvp in src.DocMatchingDesignTextDictionary ) {
				LanguageCode languageCode = kvp.Key;
				DocMatchingDesignText docMatchingDesignText = kvp.Value;
				docMatchingDesignTextDictionary.Add( languageCode, docMatchingDesignText.Clone() as DocMatchingDesignText );
			}
			// No separate status copy is needed because the entity keeps none; status lives on the
			// design being cloned.
			dst.DocMatchingDesign = src.DocMatchingDesign.Clone() as DocMatchingDesign;
			dst.DocMatchingDesignTextDictionary = docMatchingDesignTextDictionary;
			return dst;
		}
		public override string ToString() {
			// Example: design 7 whose current-language name is Alpha prints 0007:Alpha; the
			// INVALID placeholder prints eight dashes.
			if ( this != INVALID ) {
				return string.Format( "{0:D4}:{1}",
				DocMatchingDesign.MatchingDesignId,
				DocMatchingDesignTextDictionary[ToolDataContainer.LanguageCode].MatchingDesignName
				);
			}
			return "--------";
		}
		#endregion

		/// <summary>
		/// マッチング設定テキスト辞書を作成する
		/// </summary>
		/// <param name="matchingDesignId"></param>
		/// <returns></returns>
		private static Dictionary<LanguageCode, DocMatchingDesignText> CreateMatchingDesignTextDictionary( int matchingDesignId ) {
			// Called only from the static constructor, giving the placeholder one text for the
			// current tool language.
			return CreateMatchingDesignTextDictionary( matchingDesignId, new List<LanguageCode> { ToolDataContainer.LanguageCode } );
		}
		private static Dictionary<LanguageCode, DocMatchingDesignText> CreateMatchingDesignTextDictionary( int matchingDesignId, List<LanguageCode> languageCodeList ) {
			Dictionary<LanguageCode, DocMatchingDesignText> docMatchingDesignTextDictionary = new Dictionary<LanguageCode, DocMatchingDesignText>();
			// An empty list yields an empty dictionary; a language listed twice makes Add throw
			// ArgumentException.
			foreach ( LanguageCode languageCode in languageCodeList ) {
				var docMatchingDesignText = DocMatchingDesignText.Create( matchingDesignId, languageCode );
				docMatchingDesignTextDictionary.Add( languageCode, docMatchingDesignText );
			}
			return docMatchingDesignTextDictionary;
		}

		public static DocMatchingDesignEntity Create( int MatchingDesignId, List<LanguageCode> languageCodeList ) {
			var docMatchingDesign = DocMatchingDesign.Create( MatchingDesignId );
			Dictionary<LanguageCode, DocMatchingDesignText> docMatchingDesignTextDictionary = CreateMatchingDesignTextDictionary( MatchingDesignId, languageCodeList );
			// DocMatchingDesign must be assigned before DataStatusCode in this initializer,
			// because the status setter writes into that design.
			var docMatchingDesignEntity =
				new DocMatchingDesignEntity() {
					DocMatchingDesign = docMatchingDesign,
					DataStatusCode = DataStatusCode.New,
					DocMatchingDesignTextDictionary = docMatchingDesignTextDictionary
				};
			return docMatchingDesignEntity;
		}


		public static List<DocMatchingDesignEntity> SetupEntity( List<DocMatchingDesign> docMatchingDesignList,
																Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary ) {
			List<DocMatchingDesignEntity> docMatchingDesignEntityList = new List<DocMatchingDesignEntity>();
			// For each design, every language bundle is scanned for texts whose MatchingDesignId
			// matches, keyed by the text's own LanguageCode. Example: design 3 with a Japanese and
			// an English text of id 3 gets two entries. Two texts of the same language and id make
			// Add throw ArgumentException; a design with no texts gets an empty dictionary, on
			// which name lookups later fail.
			foreach ( DocMatchingDesign docMatchingDesign in docMatchingDesignList ) {
				Dictionary<LanguageCode, DocMatchingDesignText> docMatchingDesignTextDictionary = new Dictionary<LanguageCode, DocMatchingDesignText>();
				int matchingDesignId = docMatchingDesign.MatchingDesignId;
				foreach ( KeyValuePair<LanguageCode, DocMonsterDashText> kv in docMonsterDashTextDictionary ) {
					var docMonsterDashText = kv.Value;
					foreach ( DocMatchingDesignText docMatchingDesignText in docMonsterDashText.DocMatchingDesignTextList ) {
						if ( docMatchingDesignText.MatchingDesignId == matchingDesignId ) {
							docMatchingDesignTextDictionary.Add( docMatchingDesignText.LanguageCode, docMatchingDesignText );
						}
					}
				}
				// Texts are stored by reference rather than cloned, and status is left as the
				// loaded design already has it.
				DocMatchingDesignEntity docMatchingDesignEntity = new DocMatchingDesignEntity() {
					DocMatchingDesign = docMatchingDesign,
					DocMatchingDesignTextDictionary = docMatchingDesignTextDictionary
				};
				docMatchingDesignEntityList.Add( docMatchingDesignEntity );
			}
			return docMatchingDesignEntityList;
		}
		public DocMatchingDesignEntity() {
		}
	}
}
