/*
 * Bundles one login-bonus record, with its day-by-day rewards, together with its per-language
 * texts keyed by language code, so the set can be edited, compared, copied and change-tracked as
 * one unit. SetupEntity assembles entities from loaded records by collecting matching texts from
 * each language's text set. Create builds a new entity with a reward slot per day and blank texts.
 * Id and status pass through to the wrapped DocLoginBonus, which therefore has to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Gallerex.MonsterDash.Database;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Database;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ログインボーナスドキュメント管理クラス
	/// </summary>
	public class DocLoginBonusEntity : DocBaseEntity, ICloneable, IComparable
	{
		#region Constant Field

		#endregion

		#region Static Field

		/// <summary>
		/// Sentinel made at type initialization. It has one text, for whatever language
		/// ToolDataContainer reports then, and ToString identifies it by reference.
		/// </summary>
		public static DocLoginBonusEntity INVALID = new DocLoginBonusEntity()
		{
			DocLoginBonus = DocLoginBonus.INVALID,
			DocLoginBonusTextDictionary = CreateLoginBonusTextDictionary(-1)
		};
		#endregion

		#region Exposed Properties
		[System.Xml.Serialization.XmlIgnore] public override int Id { get { return DocLoginBonus.LoginBonusId; } }
		/// <summary>
		/// The status getter and setter both go through DocLoginBonus, so they fail while it is
		/// null.
		/// </summary>
		public override DataStatusCode DataStatusCode { get { return DocLoginBonus.DataStatusCode; } set { DocLoginBonus.DataStatusCode = value; } }
		[System.Xml.Serialization.XmlIgnore] public DocLoginBonus DocLoginBonus { get; set; }
		[System.Xml.Serialization.XmlIgnore] public Dictionary<LanguageCode, DocLoginBonusText> DocLoginBonusTextDictionary { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public bool Modified
		{
			get
			{
				// Any one flagged part, whether the entity, the record or a single text, makes the
				// whole entity count as changed.
				if (base.Modified) return true;
				if (DocLoginBonus.Modified) return true;
				foreach (var kv in DocLoginBonusTextDictionary)
				{
					if (kv.Value.Modified) return true;
				}
				return false;
			}
		}
		public string LoginBonusName
		{
			get
			{
				// Throws KeyNotFoundException if no text exists for the current tool language.
				var DocLoginBonusText = DocLoginBonusTextDictionary[ToolDataContainer.LanguageCode];
				var valueText = DocLoginBonusText.LoginBonusName;
				return valueText;
			}
		}
		public string Desc
		{
			get
			{
				var DocLoginBonusText = DocLoginBonusTextDictionary[ToolDataContainer.LanguageCode];
				var valueText = DocLoginBonusText.Description;
				return valueText;
			}
		}
		#endregion
		#region public Methods

		/// <summary>
		/// Clones the source-language text, relabels it and stores it under the new code,
		/// overwriting any entry already there. The source language has to be present.
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			var DocLoginBonusText = DocLoginBonusTextDictionary[srcLanguageCode];
			var newDocLoginBonusText = DocLoginBonusText.Clone() as DocLoginBonusText;
			newDocLoginBonusText.LanguageCode = languageCode;
			DocLoginBonusTextDictionary[languageCode] = newDocLoginBonusText;
			return newDocLoginBonusText;
		}

		/// <summary>
		/// Resets every part that Modified checks, so the entity reads unchanged afterwards.
		/// </summary>
		public override void ResetModified()
		{
			modified = false;
			DocLoginBonus.ResetModified();
			foreach (var kv in DocLoginBonusTextDictionary)
			{
				kv.Value.ResetModified();
			}
		}

		#endregion

		#region implemented abstract members of DocBase

		/// <summary>
		/// Compare the specified obj.
		/// </summary>
		/// <param name="obj">Object.</param>
		public int CompareTo(object obj)
		{
			var DocLoginBonusEntity = obj as DocLoginBonusEntity;
			var docLoginBonus = DocLoginBonusEntity.DocLoginBonus;
			// Records are compared first; text count and then each text break ties. For example,
			// same record with 1 text against 3 gives -1.
			var rt = DocLoginBonus.CompareTo(docLoginBonus);
			if (rt == 0)
			{
				rt = DocLoginBonusTextDictionary.Count.CompareTo(DocLoginBonusEntity.DocLoginBonusTextDictionary.Count);
				if (rt == 0)
				{
					foreach (var kv in DocLoginBonusTextDictionary)
					{
						var languageCode = kv.Key;
						var docLoginBonusText = kv.Value;
						// Lookup by this entity's key throws if the other entity lacks that
						// language, even when counts match.
						var docLoginBonusText2 = DocLoginBonusEntity.DocLoginBonusTextDictionary[languageCode];
						rt = docLoginBonusText.CompareTo(docLoginBonusText2);
						if (rt != 0) break;
					}
				}
			}
			return rt;
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		public object Clone()
		{
			var newObject = new DocLoginBonusEntity();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docLoginBonusEntity.
		/// </summary>
		/// <param name="docLoginBonusEntity">DocLoginBonusEntity.</param>
		public DocLoginBonusEntity Copy(DocLoginBonusEntity docLoginBonusEntity)
		{
			return Copy(docLoginBonusEntity, this);
		}

		public static DocLoginBonusEntity Copy(DocLoginBonusEntity src, DocLoginBonusEntity dst)
		{
			// Each text is cloned, and the record itself is cloned below, so the copy can be
			// edited without touching the source.
			var DocLoginBonusTextDictionary = new Dictionary<LanguageCode, DocLoginBonusText>();
			foreach (var kv in src.DocLoginBonusTextDictionary)
			{
				var k = kv.Key;
				var v = kv.Value;
				DocLoginBonusTextDictionary.Add(k, v.Clone() as DocLoginBonusText);
			}
			dst.DocLoginBonus = src.DocLoginBonus.Clone() as DocLoginBonus;
			dst.DocLoginBonusTextDictionary = DocLoginBonusTextDictionary;
			return dst;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocLoginBonus"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocLoginBonus"/>.</returns>
		public override string ToString()
		{
			if (this != INVALID)
			{
				// Id 12 named "B" prints "0012:B".
				return string.Format("{0:D4}:{1}", DocLoginBonus.LoginBonusId, LoginBonusName);
			}
			else
			{
				return "--------";
			}
		}

		#endregion

		#region LoginBonusText

		/// <summary>
		/// Creates the DocLoginBonusText dictionary.
		/// </summary>
		/// <returns>The DocLoginBonusText dictionary.</returns>
		/// <param name="loginBonusId">Entity ID.</param>
		static Dictionary<LanguageCode, DocLoginBonusText> CreateLoginBonusTextDictionary(int loginBonusId)
		{
			return CreateLoginBonusTextDictionary(loginBonusId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

		static Dictionary<LanguageCode, DocLoginBonusText> CreateLoginBonusTextDictionary(int loginBonusId, List<LanguageCode> languageCodeList)
		{
			var DocLoginBonusTextDictionary = new Dictionary<LanguageCode, DocLoginBonusText>();
			foreach (var languageCode in languageCodeList)
			{
				// Each text starts as New with the given id; a repeated code in the list makes Add
				// throw.
				var docLoginBonusText = DocLoginBonusText.Create(loginBonusId, languageCode);
				DocLoginBonusTextDictionary.Add(languageCode, docLoginBonusText);
			}
			return DocLoginBonusTextDictionary;
		}
		#endregion

		#region Static Method (Constructing)
		/// <summary>
		/// Create the specified loginBonusId and languageCodeList.
		/// </summary>
		/// <param name="loginBonusId">Login bonus identifier.</param>
		/// <param name="languageCodeList">List of language code.</param>
		public static DocLoginBonusEntity Create(int loginBonusId, int day, List<LanguageCode> languageCodeList)
		{
			// DocLoginBonus.Create fills one reward slot per day, numbered from 1. For example,
			// day 3 gives days 1, 2 and 3, each with an empty reward list.
			var docLoginBonus = DocLoginBonus.Create(loginBonusId, day);
			var DocLoginBonusTextDictionary = CreateLoginBonusTextDictionary(loginBonusId, languageCodeList);
			var docLoginBonusEntity = new DocLoginBonusEntity()
			{
				DocLoginBonus = docLoginBonus,
				DataStatusCode = DataStatusCode.New,
				DocLoginBonusTextDictionary = DocLoginBonusTextDictionary
			};
			return docLoginBonusEntity;
		}
		#endregion

		/// <summary>
		/// For each record, scans every language's DocLoginBonusTextList for texts with the same
		/// LoginBonusId and keys them by their LanguageCode. A record without texts gets an empty
		/// dictionary. Duplicate language matches throw. Status is left as loaded.
		/// </summary>
		public static List<DocLoginBonusEntity> SetupEntity(List<DocLoginBonus> docLoginBonusList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			var docEntityList = new List<DocLoginBonusEntity>();

			foreach (var docLoginBonus in docLoginBonusList)
			{
				var docLoginBonusTextDictionary = new Dictionary<LanguageCode, DocLoginBonusText>();

				var loginBonusId = docLoginBonus.LoginBonusId;
				foreach (var kv in docMonsterDashTextDictionary)
				{
					var docMonsterDashText = kv.Value;
					foreach (var docLoginBonusText in docMonsterDashText.DocLoginBonusTextList)
					{
						if (docLoginBonusText.LoginBonusId == loginBonusId)
						{
							docLoginBonusTextDictionary.Add(docLoginBonusText.LanguageCode, docLoginBonusText);
						}
					}
				}

				var docEntity = new DocLoginBonusEntity()
				{
					DocLoginBonus = docLoginBonus,
					DocLoginBonusTextDictionary = docLoginBonusTextDictionary
				};

				docEntityList.Add(docEntity);
			}

			return docEntityList;
		}
	}
}
