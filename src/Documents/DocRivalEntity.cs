/*
 * Bundles one DocRival with its team monsters and its texts keyed by language, so the tool can
 * handle a rival as one unit. Id and DataStatusCode are forwarded to the inner rival, and Modified
 * and ResetModified cover the rival, every monster and every text. Create fills one blank monster
 * for each team slot and one blank text for each language, Copy clones every part, and SetupEntity
 * joins loaded rivals to their texts and monsters by rival id.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Data;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocRivalEntity : DocBaseEntity, ICloneable, IComparable {
		public static DocRivalEntity INVALID;
		/// <summary>
		/// INVALID shares the DocRival.INVALID object, gets id -1 monsters for every team slot, and
		/// has one id -1 text for the tool language current when this type is first initialized.
		/// </summary>
		static DocRivalEntity() {
			DocRival docRival = DocRival.INVALID;
			List<DocRivalMonster> docRivalMonsterList = CreateRivalMonsterList( -1 );
			Dictionary<Sdk.Codes.LanguageCode, DocRivalText> docRivalTextDictionary = CreateRivalTextDictionary( -1 );
			DocRivalEntity docRivalEntity = new DocRivalEntity() {
				DocRival = docRival,
				DocRivalMonsterList = docRivalMonsterList,
				DocRivalTextDictionary = docRivalTextDictionary
			};
			INVALID = docRivalEntity;
		}

		[XmlIgnore]
		public override int Id {
			get { return DocRival.RivalId; }
		}
		/// <summary>
		/// Status is stored on the inner rival, so DocRival has to be assigned before this setter
		/// is used.
		/// </summary>
		public override DataStatusCode DataStatusCode {
			get { return DocRival.DataStatusCode; }
			set { DocRival.DataStatusCode = value; }
		}
		[XmlIgnore]
		public DocRival DocRival { get; set; }
		[XmlIgnore]
		public List<DocRivalMonster> DocRivalMonsterList { get; set; }
		[XmlIgnore]
		public Dictionary<LanguageCode, DocRivalText> DocRivalTextDictionary { get; set; }
		[XmlIgnore]
		public new bool Modified {
			get {
				if (base.Modified || DocRival.Modified) {
					return true;
				}
				foreach (DocRivalMonster docRivalMonster in DocRivalMonsterList) {
					if (docRivalMonster.Modified) {
						return true;
					}
				}
				foreach (KeyValuePair<LanguageCode, DocRivalText> pair in DocRivalTextDictionary) {
					if (pair.Value.Modified) {
						return true;
					}
				}
				return false;
			}
		}
		public string RivalName {
			get {
				// Throws KeyNotFoundException when the rival has no text for the current tool
				// language.
				DocRivalText docRivalText = DocRivalTextDictionary[ToolDataContainer.LanguageCode ];
				string rivalName = docRivalText.RivalName;
				return rivalName;
			}
		}

		/// <summary>
		/// Copies the source language text under a new language, replacing any existing entry for
		/// that language. A missing source language makes the indexer throw.
		/// </summary>
		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			DocRivalText org = DocRivalTextDictionary[ srcLanguageCode ];
			DocRivalText target = org.Clone() as DocRivalText;
			target.LanguageCode = languageCode;
			DocRivalTextDictionary[ languageCode ] = target;
			return target;
		}
		/// <summary>
		/// Must clear every part, because Modified also looks at each monster and each text.
		/// </summary>
		public override void ResetModified() {
			this.modified = false;
			DocRival.ResetModified();
			foreach (DocRivalMonster docRivalMonster in DocRivalMonsterList) {
				docRivalMonster.ResetModified();
			}
			foreach (KeyValuePair<LanguageCode, DocRivalText> pair in DocRivalTextDictionary) {
				pair.Value.ResetModified();
			}
		}

		/// <summary>
		/// Compares by rival, then by number of texts, then text by text; the monster list plays no
		/// part in the ordering.
		/// </summary>
		public int CompareTo( object obj ) {
			DocRivalEntity other = obj as DocRivalEntity;
			DocRival otherDocRival = other.DocRival;
			int result = DocRival.CompareTo( otherDocRival );
			if ( result == 0 ) {
				result = DocRivalTextDictionary.Count.CompareTo( other.DocRivalTextDictionary.Count );
				if ( result == 0 ) {
					foreach ( var pair in DocRivalTextDictionary ) {
						LanguageCode languageCode = pair.Key;
						DocRivalText docRivalText = pair.Value;

						// When the text counts match but the languages differ, this lookup throws
						// KeyNotFoundException.
						DocRivalText otherDocRivalText = other.DocRivalTextDictionary[ languageCode ];
						result = docRivalText.CompareTo( otherDocRivalText );
						if ( result != 0 ) {
							break;
						}
					}
				}
			}
			return result;
		}

		public object Clone() {
			DocRivalEntity clone = new DocRivalEntity();
			return DocRivalEntity.Copy( this, clone );
		}
		public DocRivalEntity Copy( DocRivalEntity docRivalEntity ) {
			return DocRivalEntity.Copy( docRivalEntity, this );
		}
		/// <summary>
		/// Builds new containers of clones for texts and monsters, so dst shares no part objects
		/// with src. Monster order is kept.
		/// </summary>
		public static DocRivalEntity Copy( DocRivalEntity src, DocRivalEntity dst ) {
			Dictionary<LanguageCode, DocRivalText> docRivalTextDictionary = new Dictionary<LanguageCode, DocRivalText>();
			foreach ( var pair in src.DocRivalTextDictionary ) {
				LanguageCode languageCode = pair.Key;
				DocRivalText docRivalText = pair.Value;
				docRivalTextDictionary.Add( languageCode, docRivalText.Clone() as DocRivalText );
			}
			List<DocRivalMonster> rivalMonsterList = new List<DocRivalMonster>();
			foreach(DocRivalMonster rivalMonster in src.DocRivalMonsterList) {
				rivalMonsterList.Add(rivalMonster.Clone() as DocRivalMonster);
			}
			dst.DocRival = src.DocRival.Clone() as DocRival;
			dst.DocRivalTextDictionary = docRivalTextDictionary;
			dst.DocRivalMonsterList = rivalMonsterList;
			return dst;
		}
		public override string ToString() {
			if ( this != INVALID ) {
				return string.Format( "{0:D4}:{1}", DocRival.RivalId, DocRivalTextDictionary[ ToolDataContainer.LanguageCode ].RivalName );
			} else {
				return "--------";
			}
		}

		/// <summary>
		/// Makes one blank monster for each TeamMemberCode value, in the order Enum.GetValues
		/// returns them.
		/// </summary>
		private static List<DocRivalMonster> CreateRivalMonsterList(int rivalId) {
			List<DocRivalMonster> rivalMonsterList = new List<DocRivalMonster>();
			foreach (TeamMemberCode teamMemberCode in Enum.GetValues(typeof(TeamMemberCode))) {
				// The value -1 is skipped, so it gets no monster.
				if ((int)teamMemberCode == -1) {
					continue;
				}
				DocRivalMonster docRivalMonster = DocRivalMonster.Create(rivalId, teamMemberCode);
				rivalMonsterList.Add(docRivalMonster);
			}
			return rivalMonsterList;
		}

		private static Dictionary<LanguageCode, DocRivalText> CreateRivalTextDictionary(int rivalId) {
			return DocRivalEntity.CreateRivalTextDictionary( rivalId, new List<LanguageCode> { ToolDataContainer.LanguageCode } );
		}
		/// <summary>
		/// A language listed twice makes Dictionary.Add throw ArgumentException.
		/// </summary>
		private static Dictionary<LanguageCode, DocRivalText> CreateRivalTextDictionary( int rivalId, List<LanguageCode> languageCodeList ) {
			Dictionary<LanguageCode, DocRivalText> docRivalTextDictionary = new Dictionary<LanguageCode, DocRivalText>();
			foreach ( LanguageCode languageCode in languageCodeList ) {
				DocRivalText docRivalText = DocRivalText.Create( rivalId, languageCode );
				docRivalTextDictionary.Add( languageCode, docRivalText );
			}

			return docRivalTextDictionary;
		}

		public static DocRivalEntity Create( int rivalId, List<LanguageCode> languageCodeList ) {
			DocRival docRival = DocRival.Create( rivalId );
			List<DocRivalMonster> docRivalMonsterList = DocRivalEntity.CreateRivalMonsterList(rivalId);
			Dictionary<LanguageCode, DocRivalText> docRivalTextDictionary = DocRivalEntity.CreateRivalTextDictionary( rivalId, languageCodeList );
			// DocRival is assigned before DataStatusCode because initializers run in order and
			// that setter writes through DocRival.
			DocRivalEntity documentEntity = new DocRivalEntity {
				DocRival = docRival,
				DataStatusCode = DataStatusCode.New,
				DocRivalTextDictionary = docRivalTextDictionary,
				DocRivalMonsterList = docRivalMonsterList
			};
			return documentEntity;
		}
		/// <summary>
		/// For each loaded rival, collects its texts from every language's text list and its
		/// monsters from the shared list, both matched by rival id. The input objects are reused,
		/// not cloned, and the output keeps the order of docRivalList. This scans every text and
		/// monster once per rival.
		/// </summary>
		public static List<DocRivalEntity> SetupEntity( List<DocRival> docRivalList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary, List<DocRivalMonster> docRivalMonsterList ) {
			List<DocRivalEntity> rivalEntityList = new List<DocRivalEntity>();

			foreach ( DocRival docRival in docRivalList ) {
				int rivalId = docRival.RivalId;
				Dictionary<LanguageCode, DocRivalText> docRivalTextDictionary = new Dictionary<LanguageCode, DocRivalText>();
				foreach ( var pair in docMonsterDashTextDictionary ) {
					DocMonsterDashText docMonsterDashText = pair.Value;
					foreach (DocRivalText docRivalText in docMonsterDashText.DocRivalTextList) {
						if (docRivalText.RivalId == rivalId) {
							// Keyed by the text's own LanguageCode; a second text for the same
							// rival and language makes Add throw ArgumentException.
							docRivalTextDictionary.Add(docRivalText.LanguageCode, docRivalText);
						}
					}
				}
				List<DocRivalMonster> rivalMonsterList = new List<DocRivalMonster>();
				foreach (DocRivalMonster docRivalMonster in docRivalMonsterList) {
					if (docRivalMonster.RivalId == rivalId) {
						rivalMonsterList.Add(docRivalMonster);
					}
				}
				// Sorts the monsters by team slot so that their order does not depend on the order
				// of the input list.
				rivalMonsterList.Sort((docRivalMonsterA, docRivalMonsterB) => { return docRivalMonsterA.TeamMemberCode.CompareTo(docRivalMonsterB.TeamMemberCode); });
				DocRivalEntity rivalEntity = new DocRivalEntity {
					DocRival = docRival,
					DocRivalTextDictionary = docRivalTextDictionary,
					DocRivalMonsterList = rivalMonsterList
				};
				rivalEntityList.Add( rivalEntity );
			}
			return rivalEntityList;
		}
	}
}
