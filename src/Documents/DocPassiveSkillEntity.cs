/*
 * Bundles one DocPassiveSkill with its texts keyed by language, so the tool can handle a skill and
 * all its translations as one unit. Id and DataStatusCode are forwarded to the inner skill, and
 * Modified and ResetModified cover the skill and every text. Create builds a new skill with blank
 * texts, Copy makes independent clones of all parts, and SetupEntity joins skills loaded from data
 * to their texts by matching skill id.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Data;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocPassiveSkillEntity : DocBaseEntity, ICloneable, IComparable {
		public static DocPassiveSkillEntity INVALID;
		/// <summary>
		/// INVALID shares the DocPassiveSkill.INVALID object and holds one id -1 text keyed by the
		/// tool language current when this type is first initialized.
		/// </summary>
		static DocPassiveSkillEntity() {
			DocPassiveSkill docPassiveSkill = DocPassiveSkill.INVALID;
			Dictionary<LanguageCode, DocPassiveSkillText> docPassiveSkillTextDictionary = CreatePassiveSkillTextDictionary( -1 );
			DocPassiveSkillEntity docPassiveSkillEntity = new DocPassiveSkillEntity {
				DocPassiveSkill = docPassiveSkill,
				DocPassiveSkillTextDictionary = docPassiveSkillTextDictionary
			};
			INVALID = docPassiveSkillEntity;
		}

		[XmlIgnore]
		public override int Id {
			get { return DocPassiveSkill.PassiveSkillId; }
		}
		/// <summary>
		/// Status is stored on the inner skill only, so DocPassiveSkill must be assigned before
		/// this setter runs or it throws NullReferenceException.
		/// </summary>
		public override DataStatusCode DataStatusCode {
			get { return DocPassiveSkill.DataStatusCode; }
			set { DocPassiveSkill.DataStatusCode = value; }
		}
		[XmlIgnore]
		public DocPassiveSkill DocPassiveSkill { get; set; }

		[XmlIgnore]
		public Dictionary<LanguageCode, DocPassiveSkillText> DocPassiveSkillTextDictionary { get; set; }
		[XmlIgnore]
		public new bool Modified {
			get {
				if (base.Modified || DocPassiveSkill.Modified) {
					return true;
				}
				foreach (var pair in DocPassiveSkillTextDictionary) {
					if (pair.Value.Modified) {
						return true;
					}
				}
				return false;
			}
		}
		public string PassiveSkillName {
			get {
				// The Dictionary indexer throws KeyNotFoundException if the skill has no text for
				// the current tool language; Desc below behaves the same way.
				DocPassiveSkillText docPassiveSkillText = DocPassiveSkillTextDictionary[ToolDataContainer.LanguageCode ];
				string passiveSkillName = docPassiveSkillText.PassiveSkillName;
				return passiveSkillName;
			}
		}
		public string Desc {
			get {
				DocPassiveSkillText docPassiveSkillText = DocPassiveSkillTextDictionary[ToolDataContainer.LanguageCode];
				string description = docPassiveSkillText.Description;
				return description;
			}
		}

		/// <summary>
		/// Clones the text for srcLanguageCode, relabels it with languageCode and stores it under
		/// that key, replacing any text already there. The source language must exist, otherwise
		/// the indexer throws.
		/// </summary>
		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			DocPassiveSkillText org = DocPassiveSkillTextDictionary[srcLanguageCode];
			DocPassiveSkillText target = org.Clone() as DocPassiveSkillText;
			target.LanguageCode = languageCode;
			DocPassiveSkillTextDictionary[languageCode] = target;
			return target;
		}
		/// <summary>
		/// Clears the flags on the entity, the skill and every text so that Modified reports false
		/// afterwards.
		/// </summary>
		public override void ResetModified() {
			this.modified = false;
			DocPassiveSkill.ResetModified();
			foreach (var pair in DocPassiveSkillTextDictionary) {
				pair.Value.ResetModified();
			}
		}

		/// <summary>
		/// Compares by skill id, then by number of texts, then text by text in this dictionary's
		/// enumeration order, stopping at the first difference. For example, two entities for skill
		/// 5 with two languages each fall through to the text comparison.
		/// </summary>
		public int CompareTo( object obj ) {
			DocPassiveSkillEntity other = obj as DocPassiveSkillEntity;
			DocPassiveSkill otherDocPassiveSkill = other.DocPassiveSkill;
			int result = DocPassiveSkill.CompareTo( otherDocPassiveSkill );
			if ( result == 0 ) {
				result = DocPassiveSkillTextDictionary.Count.CompareTo( other.DocPassiveSkillTextDictionary.Count );
				if ( result == 0 ) {
					foreach ( var pair in DocPassiveSkillTextDictionary ) {
						LanguageCode languageCode = pair.Key;
						DocPassiveSkillText docPassiveSkillText = pair.Value;

						// When both sides have the same number of texts but different languages,
						// this lookup throws KeyNotFoundException.
						DocPassiveSkillText otherDocPassiveSkillText = other.DocPassiveSkillTextDictionary[ languageCode ];
						result = docPassiveSkillText.CompareTo( otherDocPassiveSkillText );
						if ( result != 0 ) {
							break;
						}
					}
				}
			}
			return result;
		}

		public object Clone() {
			DocPassiveSkillEntity clone = new DocPassiveSkillEntity();
			return DocPassiveSkillEntity.Copy( this, clone );
		}
		public DocPassiveSkillEntity Copy( DocPassiveSkillEntity docPassiveSkillEntity ) {
			return DocPassiveSkillEntity.Copy( docPassiveSkillEntity, this );
		}
		/// <summary>
		/// The skill and every text are cloned into new objects in a new dictionary, so later edits
		/// to dst do not reach src. Fields of dst other than these two are left as they were.
		/// </summary>
		public static DocPassiveSkillEntity Copy( DocPassiveSkillEntity src, DocPassiveSkillEntity dst ) {
			Dictionary<LanguageCode, DocPassiveSkillText> docPassiveSkillTextDictionary = new Dictionary<LanguageCode, DocPassiveSkillText>();
			foreach ( var pair in src.DocPassiveSkillTextDictionary ) {
				LanguageCode languageCode = pair.Key;
				DocPassiveSkillText docPassiveSkillText = pair.Value;
				docPassiveSkillTextDictionary.Add( languageCode, docPassiveSkillText.Clone() as DocPassiveSkillText );
			}
			dst.DocPassiveSkill = src.DocPassiveSkill.Clone() as DocPassiveSkill;
			dst.DocPassiveSkillTextDictionary = docPassiveSkillTextDictionary;
			return dst;
		}
		public override string ToString() {
			if ( this != INVALID ) {
				return string.Format( "{0:D4}:{1}", DocPassiveSkill.PassiveSkillId, DocPassiveSkillTextDictionary[ ToolDataContainer.LanguageCode ].PassiveSkillName );
			} else {
				return "--------";
			}
		}

		/// <summary>
		/// Builds the text set for a single language, the current tool language; INVALID is built
		/// this way.
		/// </summary>
		private static Dictionary<LanguageCode, DocPassiveSkillText> CreatePassiveSkillTextDictionary( int passiveSkillId ) {
			return DocPassiveSkillEntity.CreatePassiveSkillTextDictionary( passiveSkillId, new List<LanguageCode> { ToolDataContainer.LanguageCode } );
		}
		/// <summary>
		/// Adds one blank text per listed language. A repeated language makes Dictionary.Add throw
		/// ArgumentException; an empty list gives an empty dictionary, and PassiveSkillName then
		/// throws.
		/// </summary>
		private static Dictionary<LanguageCode, DocPassiveSkillText> CreatePassiveSkillTextDictionary( int passiveSkillId, List<LanguageCode> languageCodeList ) {
			Dictionary<LanguageCode, DocPassiveSkillText> docPassiveSkillTextDictionary = new Dictionary<LanguageCode, DocPassiveSkillText>();
			foreach ( LanguageCode languageCode in languageCodeList ) {
				DocPassiveSkillText docPassiveSkillText = DocPassiveSkillText.Create( passiveSkillId, languageCode );
				docPassiveSkillTextDictionary.Add( languageCode, docPassiveSkillText );
			}

			return docPassiveSkillTextDictionary;
		}

		public static DocPassiveSkillEntity Create( int passiveSkillId, List<LanguageCode> languageCodeList ) {
			DocPassiveSkill docPassiveSkill = DocPassiveSkill.Create( passiveSkillId );
			Dictionary<LanguageCode, DocPassiveSkillText> docPassiveSkillTextDictionary = DocPassiveSkillEntity.CreatePassiveSkillTextDictionary( passiveSkillId, languageCodeList );
			// Object initializers assign in textual order; DocPassiveSkill comes first because the
			// DataStatusCode setter writes through it.
			DocPassiveSkillEntity documentEntity = new DocPassiveSkillEntity {
				DocPassiveSkill = docPassiveSkill,
				DataStatusCode = DataStatusCode.New,
				DocPassiveSkillTextDictionary = docPassiveSkillTextDictionary
			};
			return documentEntity;
		}

		/// <summary>
		/// Pairs each loaded skill with the texts that carry its id, searching the text lists of
		/// every language. The input objects are used as they are, not cloned, and the result keeps
		/// the order of docPassiveSkillList. Status is not assigned here, so each entity reports
		/// whatever status its skill already has.
		/// </summary>
		public static List<DocPassiveSkillEntity> SetupEntity( List<DocPassiveSkill> docPassiveSkillList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary ) {
			List<DocPassiveSkillEntity> passiveSkillEntityList = new List<DocPassiveSkillEntity>();

			foreach ( DocPassiveSkill docPassiveSkill in docPassiveSkillList ) {
				Dictionary<LanguageCode, DocPassiveSkillText> docPassiveSkillTextDictionary = new Dictionary<LanguageCode, DocPassiveSkillText>();
				int passiveSkillId = docPassiveSkill.PassiveSkillId;
				foreach ( var pair in docMonsterDashTextDictionary ) {
					DocMonsterDashText docMonsterDashText = pair.Value;
					foreach (DocPassiveSkillText docPassiveSkillText in docMonsterDashText.DocPassiveSkillTextList) {
						if (docPassiveSkillText.PassiveSkillId == passiveSkillId) {
							// Keys by the text's own LanguageCode, not by the outer dictionary
							// key; two texts for the same skill and language make Add throw
							// ArgumentException.
							docPassiveSkillTextDictionary.Add(docPassiveSkillText.LanguageCode, docPassiveSkillText);
						}
					}
				}
				DocPassiveSkillEntity passiveSkillEntity = new DocPassiveSkillEntity {
					DocPassiveSkill = docPassiveSkill,
					DocPassiveSkillTextDictionary = docPassiveSkillTextDictionary
				};
				passiveSkillEntityList.Add( passiveSkillEntity );
			}
			return passiveSkillEntityList;
		}
	}
}
