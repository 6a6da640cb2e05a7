/*
 * Binds one leader skill document to its text documents keyed by language, and presents them to
 * the tool as a single entity. Identity and data status are both forwarded to the inner
 * DocLeaderSkill, so that property must be assigned before either is read or set. Entities come
 * from Create, which builds fresh documents for a list of languages, or from SetupEntity, which
 * pairs loaded skill documents with matching texts taken from per-language text sets. Modified,
 * ResetModified, CompareTo and Copy each walk both the skill and every text entry.
 */
using System;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>リーダースキルエンティティドキュメント</summary>
	public class DocLeaderSkillEntity : DocBaseEntity, ICloneable, IComparable
	{
		//--------------------------------------------------------------------------------
		// 無効値
		//--------------------------------------------------------------------------------
		public static DocLeaderSkillEntity INVALID;
		/// <summary>
		/// The placeholder reuses the DocLeaderSkill.INVALID object itself. It gets one text with
		/// id -1, for whichever tool language is current when this static constructor first runs.
		/// </summary>
		static DocLeaderSkillEntity() {
			DocLeaderSkill docLeaderSkill = DocLeaderSkill.INVALID;
			Dictionary<LanguageCode, DocLeaderSkillText> docLeaderSkillTextDictionary = CreateLeaderSkillTextDictionary( -1 );
			INVALID = new DocLeaderSkillEntity() {
				DocLeaderSkill = docLeaderSkill,
				DocLeaderSkillTextDictionary = docLeaderSkillTextDictionary
			};
		}

		//--------------------------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override int Id {
			get {
				return DocLeaderSkill.LeaderSkillId;
			}
		}

		/// <summary>
		/// Status has no storage of its own here: reads and writes go straight to DocLeaderSkill,
		/// so a null DocLeaderSkill throws.
		/// </summary>
		public override DataStatusCode DataStatusCode {
			get {
				return DocLeaderSkill.DataStatusCode;
			}
			set {
				DocLeaderSkill.DataStatusCode = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public DocLeaderSkill DocLeaderSkill {
			get; set;
		}

		[System.Xml.Serialization.XmlIgnore]
		public Dictionary<LanguageCode, DocLeaderSkillText> DocLeaderSkillTextDictionary {
			get; set;
		}

		/// <summary>
		/// Declared without override, so only callers holding a DocLeaderSkillEntity reference get
		/// this combined check. It returns true as soon as the entity itself, the skill or any one
		/// text reports a change.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool Modified {
			get
			{
				if( base.Modified ) {
					return true;
				}
				if( DocLeaderSkill.Modified ) {
					return true;
				}
				foreach( KeyValuePair< LanguageCode, DocLeaderSkillText > kvp in DocLeaderSkillTextDictionary ) {
					if( kvp.Value.Modified ) {
						return true;
					}
				}
				return false;
			}
		}

		public string LeaderSkillName {
			get {
				// The current tool language must have an entry, here and in Desc. An entity
				// without one, such as one built by SetupEntity with no matching text, throws
				// KeyNotFoundException.
				DocLeaderSkillText docLeaderSkillText = DocLeaderSkillTextDictionary[ ToolDataContainer.LanguageCode ];
				String text = docLeaderSkillText.LeaderSkillName;
				return text;
			}
		}
	
		public string Desc {
			get {
				DocLeaderSkillText docLeaderSkillText = DocLeaderSkillTextDictionary[ ToolDataContainer.LanguageCode ];
				String text = docLeaderSkillText.Description;
				return text;
			}
		}
	
		//--------------------------------------------------------------------------------
		// 派生テーブル追加
		//--------------------------------------------------------------------------------
		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			// The source language must already exist. Its text is cloned and relabelled, so the
			// new language starts with the source name and description; any existing entry for
			// languageCode is overwritten.
			DocLeaderSkillText srcDocLeaderSkillText = DocLeaderSkillTextDictionary[ srcLanguageCode ];
			DocLeaderSkillText dstDocLeaderSkillText = srcDocLeaderSkillText.Clone() as DocLeaderSkillText;
			dstDocLeaderSkillText.LanguageCode = languageCode;
			DocLeaderSkillTextDictionary[ languageCode ] = dstDocLeaderSkillText;
			return dstDocLeaderSkillText;
		}
	
		//--------------------------------------------------------------------------------
		// 配下のモディファイド解除
		//--------------------------------------------------------------------------------
		public override void ResetModified() {
			// Clears the entity's own flag first, then the skill's flag and the flag of each text.
			modified = false;
			DocLeaderSkill.ResetModified();
			foreach( KeyValuePair< LanguageCode, DocLeaderSkillText > docLeaderSkillTextKVP in DocLeaderSkillTextDictionary ) {
				docLeaderSkillTextKVP.Value.ResetModified();
			}
		}

		//--------------------------------------------------------------------------------
		// 比較と複製
		//--------------------------------------------------------------------------------
		public int CompareTo( object obj ) {
			// obj must be a DocLeaderSkillEntity. Ordering is by skill id, then by number of text
			// entries, then language by language; e.g. equal ids with 2 texts against 1 gives a
			// positive result. Texts compare only by id and language, so different names or
			// descriptions still compare equal.
			DocLeaderSkillEntity docLeaderSkillEntity = obj as DocLeaderSkillEntity;

			DocLeaderSkill src = docLeaderSkillEntity.DocLeaderSkill;
			int diff = this.DocLeaderSkill.CompareTo( src );
			if( diff == 0 ) {
				diff = DocLeaderSkillTextDictionary.Count.CompareTo( docLeaderSkillEntity.DocLeaderSkillTextDictionary.Count );
				if( diff == 0 ) {
					foreach( var kvp in DocLeaderSkillTextDictionary ) {
						LanguageCode languageCode = kvp.Key;
						DocLeaderSkillText docLeaderSkillText = kvp.Value;
						// The counts match at this point but the keys may not; a language missing
						// from the other entity throws KeyNotFoundException.
						DocLeaderSkillText srcDocLeaderSkillText = docLeaderSkillEntity.DocLeaderSkillTextDictionary[ languageCode ];
						diff = docLeaderSkillText.CompareTo( srcDocLeaderSkillText );
						if( diff != 0 ) break;
					}
				}
			}
			return diff;
		}

		public object Clone() {
			DocLeaderSkillEntity docLeaderSkillEntity = new DocLeaderSkillEntity();
			return Copy( this, docLeaderSkillEntity );
		}

		public DocLeaderSkillEntity Copy( DocLeaderSkillEntity docLeaderSkillEntity ) {
			return Copy( docLeaderSkillEntity, this );
		}

		static public DocLeaderSkillEntity Copy( DocLeaderSkillEntity src, DocLeaderSkillEntity dst ) {

			// dst receives a new dictionary of cloned texts and a cloned skill rather than src's
			// objects; only these two properties are assigned.
			Dictionary<LanguageCode, DocLeaderSkillText> docLeaderSkillTextDictionary = new Dictionary<LanguageCode, DocLeaderSkillText>();
			foreach( KeyValuePair<LanguageCode, DocLeaderSkillText> kvp in src.DocLeaderSkillTextDictionary ) {
				LanguageCode languageCode = kvp.Key;
				DocLeaderSkillText docLeaderSkillText = kvp.Value;
				docLeaderSkillTextDictionary.Add( languageCode, docLeaderSkillText.Clone() as DocLeaderSkillText );
			}
			dst.DocLeaderSkill = src.DocLeaderSkill.Clone() as DocLeaderSkill;
			dst.DocLeaderSkillTextDictionary = docLeaderSkillTextDictionary;
			return dst;
		}

		public override string ToString() {
			// Only the shared INVALID placeholder prints as dashes. Any other entity prints its
			// padded id and current-language name, e.g. 0012:name, which needs an entry for that
			// language.
			if( this == INVALID ) {
				return "--------";
			}
			return string.Format( "{0:D4}:{1}", DocLeaderSkill.LeaderSkillId, DocLeaderSkillTextDictionary[ ToolDataContainer.LanguageCode ].LeaderSkillName );
		}

		private static Dictionary<LanguageCode, DocLeaderSkillText> CreateLeaderSkillTextDictionary( Int32 leaderSkillId ) {
			// Single-language form, used for the placeholder and keyed by the current tool
			// language.
			return CreateLeaderSkillTextDictionary( leaderSkillId, new List<LanguageCode> { ToolDataContainer.LanguageCode } );
		}

		private static Dictionary<LanguageCode, DocLeaderSkillText> CreateLeaderSkillTextDictionary( Int32 leaderSkillId, List<LanguageCode> languageCodeList ) {
		
			// Creates one new text per listed language. An empty list gives an empty dictionary,
			// and a repeated language makes Add throw.
			Dictionary<LanguageCode, DocLeaderSkillText> docLeaderSkillTextDictionary = new Dictionary<LanguageCode, DocLeaderSkillText>();
			foreach( LanguageCode languageCode in languageCodeList ) {
				DocLeaderSkillText docLeaderSkillText = DocLeaderSkillText.Create( leaderSkillId, languageCode );
				docLeaderSkillTextDictionary.Add( languageCode, docLeaderSkillText );
			}
			return docLeaderSkillTextDictionary;
		}

		public static DocLeaderSkillEntity Create( int leaderSkillId, List<LanguageCode> languageCodeList ) {
		
			// The initializer assigns DocLeaderSkill before DataStatusCode on purpose: the status
			// setter writes through to the skill, so swapping the two would throw.
			DocLeaderSkill docLeaderSkill = DocLeaderSkill.Create( leaderSkillId );
			Dictionary<LanguageCode, DocLeaderSkillText> docLeaderSkillTextDictionary = CreateLeaderSkillTextDictionary( leaderSkillId, languageCodeList );
			DocLeaderSkillEntity docLeaderSkillEntity = new DocLeaderSkillEntity() {
			
				DocLeaderSkill					= docLeaderSkill,
				DataStatusCode					= DataStatusCode.New,
				DocLeaderSkillTextDictionary	= docLeaderSkillTextDictionary
				
			};
			
			return docLeaderSkillEntity;
		
		}

		/// <summary>
		/// ドキュメント情報をセットアップしたリストを作成する
		/// </summary>
		/// <returns>The list.</returns>
		public static List<DocLeaderSkillEntity> SetupEntity( List<DocLeaderSkill> docLeaderSkillList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary ) {

			// リーダースキルエンティティ格納用
			List<DocLeaderSkillEntity> leaderSkillEntityList = new List<DocLeaderSkillEntity> ();

			// リストの回数だけ繰り返し
			foreach ( DocLeaderSkill docLeaderSkill in docLeaderSkillList ) {

				// 言語辞書を初期化
				Dictionary<LanguageCode, DocLeaderSkillText> docLeaderSkillTextDictionary = new Dictionary<LanguageCode, DocLeaderSkillText>();

				// Every text in every language set is scanned for each skill, so the cost grows
				// with the number of skills times the number of texts.
				int leaderSkillId = docLeaderSkill.LeaderSkillId;

				foreach( KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary ) {
					DocMonsterDashText docMonsterDashText = kvp.Value;

					foreach( DocLeaderSkillText docLeaderSkillText in docMonsterDashText.DocLeaderSkillTextList ) {
						// ＩＤが同じだったら辞書に登録
						if( docLeaderSkillText.LeaderSkillId == leaderSkillId ) {
							// Entries are keyed by the text's own LanguageCode, not by the outer
							// dictionary key, and two matching texts with the same language make
							// Add throw. The texts are shared rather than cloned, so edits made
							// through the entity also change the loaded lists.
							docLeaderSkillTextDictionary.Add( docLeaderSkillText.LanguageCode, docLeaderSkillText );
						}
					}
				}

				// エンティティを作成
				DocLeaderSkillEntity entity = new DocLeaderSkillEntity () {
					DocLeaderSkill 					= docLeaderSkill,
					DocLeaderSkillTextDictionary 	= docLeaderSkillTextDictionary
				};
				// 戻り値の配列に追加
				leaderSkillEntityList.Add ( entity );
			}

			// DataStatusCode is never set here, so each entity keeps the status its loaded skill
			// document carries. A skill with no matching text ends up with an empty dictionary.
			return leaderSkillEntityList;
		}
	}
}
