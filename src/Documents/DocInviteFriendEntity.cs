/*
 * Bundles one invite-friend record with its per-language texts, keyed by language code, so they
 * can be edited, compared, copied and change-tracked as one unit. SetupEntity builds entities from
 * loaded records by collecting matching texts from every language's text set. Create builds a new
 * entity with blank texts for the given languages. Id and status are read through the wrapped
 * DocInviteFriend, so it must be set before either is used. Name and description come from the
 * text for ToolDataContainer.LanguageCode, so that language must be in the dictionary.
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
	/// 招待報酬ドキュメント管理クラス
	/// </summary>
	public class DocInviteFriendEntity : DocBaseEntity, ICloneable, IComparable
	{
		#region Constant Field

		#endregion

		#region Static Field

		/// <summary>
		/// Sentinel built when the type is initialized. Its dictionary holds only the language
		/// ToolDataContainer reports at that moment. ToString recognizes it by reference.
		/// </summary>
		public static DocInviteFriendEntity INVALID = new DocInviteFriendEntity()
		{
			DocInviteFriend = DocInviteFriend.INVALID,
			DocInviteFriendTextDictionary = CreateInviteFriendTextDictionary(-1)
		};
		#endregion

		#region Exposed Properties
		[System.Xml.Serialization.XmlIgnore] public override int Id { get { return DocInviteFriend.InviteFriendId; } }
		/// <summary>
		/// Status is stored on the wrapped record, so using this property before DocInviteFriend is
		/// assigned dereferences null.
		/// </summary>
		public override DataStatusCode DataStatusCode { get { return DocInviteFriend.DataStatusCode; } set { DocInviteFriend.DataStatusCode = value; } }
		[System.Xml.Serialization.XmlIgnore] public DocInviteFriend DocInviteFriend { get; set; }
		[System.Xml.Serialization.XmlIgnore] public Dictionary<LanguageCode, DocInviteFriendText> DocInviteFriendTextDictionary { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public bool Modified
		{
			// True if the entity flag, the core record or any single text is flagged. An empty
			// dictionary adds nothing.
			get
			{
				if (base.Modified) return true;
				if (DocInviteFriend.Modified) return true;
				foreach (var kv in DocInviteFriendTextDictionary)
				{
					if (kv.Value.Modified) return true;
				}
				return false;
			}
		}
		public string InviteFriendName
		{
			get
			{
				// The indexer throws KeyNotFoundException when the current tool language has no
				// text entry.
				var DocInviteFriendText = DocInviteFriendTextDictionary[ToolDataContainer.LanguageCode];
				var valueText = DocInviteFriendText.InviteFriendName;
				return valueText;
			}
		}
		public string Desc
		{
			get
			{
				var DocInviteFriendText = DocInviteFriendTextDictionary[ToolDataContainer.LanguageCode];
				var valueText = DocInviteFriendText.Description;
				return valueText;
			}
		}
		#endregion
		#region public Methods

		/// <summary>
		/// Seeds a language from an existing one. The source text is cloned, relabeled with the
		/// target code and stored under that code, replacing any text already there. A missing
		/// source language throws.
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			var DocInviteFriendText = DocInviteFriendTextDictionary[srcLanguageCode];
			var newDocInviteFriendText = DocInviteFriendText.Clone() as DocInviteFriendText;
			newDocInviteFriendText.LanguageCode = languageCode;
			DocInviteFriendTextDictionary[languageCode] = newDocInviteFriendText;
			return newDocInviteFriendText;
		}

		/// <summary>
		/// Clears the entity flag and every child flag, so Modified reads false right after.
		/// </summary>
		public override void ResetModified()
		{
			modified = false;
			DocInviteFriend.ResetModified();
			foreach (var kv in DocInviteFriendTextDictionary)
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
			// Orders by core record, then by text count, then text by text in this entity's key
			// order. For example, equal records with 2 texts against 1 text gives 1.
			var DocInviteFriendEntity = obj as DocInviteFriendEntity;
			var docInviteFriend = DocInviteFriendEntity.DocInviteFriend;
			var rt = DocInviteFriend.CompareTo(docInviteFriend);
			if (rt == 0)
			{
				rt = DocInviteFriendTextDictionary.Count.CompareTo(DocInviteFriendEntity.DocInviteFriendTextDictionary.Count);
				if (rt == 0)
				{
					foreach (var kv in DocInviteFriendTextDictionary)
					{
						var languageCode = kv.Key;
						var docInviteFriendText = kv.Value;
						// Every key here must also exist in the other dictionary, or the indexer
						// throws. Equal counts alone don't ensure that.
						var docInviteFriendText2 = DocInviteFriendEntity.DocInviteFriendTextDictionary[languageCode];
						rt = docInviteFriendText.CompareTo(docInviteFriendText2);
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
			var newObject = new DocInviteFriendEntity();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docInviteFriendEntity.
		/// </summary>
		/// <param name="docInviteFriendEntity">DocInviteFriendEntity.</param>
		public DocInviteFriendEntity Copy(DocInviteFriendEntity docInviteFriendEntity)
		{
			return Copy(docInviteFriendEntity, this);
		}

		public static DocInviteFriendEntity Copy(DocInviteFriendEntity src, DocInviteFriendEntity dst)
		{
			// Texts are cloned into a fresh dictionary so source and destination share no text
			// objects. The destination's old dictionary is replaced, not changed.
			var DocInviteFriendTextDictionary = new Dictionary<LanguageCode, DocInviteFriendText>();
			foreach (var kv in src.DocInviteFriendTextDictionary)
			{
				var k = kv.Key;
				var v = kv.Value;
				DocInviteFriendTextDictionary.Add(k, v.Clone() as DocInviteFriendText);
			}
			dst.DocInviteFriend = src.DocInviteFriend.Clone() as DocInviteFriend;
			dst.DocInviteFriendTextDictionary = DocInviteFriendTextDictionary;
			return dst;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocInviteFriend"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocInviteFriend"/>.</returns>
		public override string ToString()
		{
			// With a four-digit pad, id 7 named "A" prints "0007:A".
			if (this != INVALID)
			{
				return string.Format("{0:D4}:{1}", DocInviteFriend.InviteFriendId, InviteFriendName);
			}
			else
			{
				return "--------";
			}
		}

		#endregion

		#region InviteFriendText

		/// <summary>
		/// Creates the DocInviteFriendText dictionary.
		/// </summary>
		/// <returns>The DocInviteFriendText dictionary.</returns>
		/// <param name="InviteFriendId">Entity ID.</param>
		static Dictionary<LanguageCode, DocInviteFriendText> CreateInviteFriendTextDictionary(int InviteFriendId)
		{
			return CreateInviteFriendTextDictionary(InviteFriendId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

		static Dictionary<LanguageCode, DocInviteFriendText> CreateInviteFriendTextDictionary(int InviteFriendId, List<LanguageCode> languageCodeList)
		{
			// A repeated language code in the list makes Add throw.
			var DocInviteFriendTextDictionary = new Dictionary<LanguageCode, DocInviteFriendText>();
			foreach (var languageCode in languageCodeList)
			{
				var docInviteFriendText = DocInviteFriendText.Create(InviteFriendId, languageCode);
				DocInviteFriendTextDictionary.Add(languageCode, docInviteFriendText);
			}
			return DocInviteFriendTextDictionary;
		}
		#endregion

		#region Static Method (Constructing)
		/// <summary>
		/// Create the specified inviteFriendId and languageCodeList.
		/// </summary>
		/// <param name="inviteFriendId">Invite friend identifier.</param>
		/// <param name="languageCodeList">List of language code.</param>
		public static DocInviteFriendEntity Create(int inviteFriendId, List<LanguageCode> languageCodeList)
		{
			var docInviteFriend = DocInviteFriend.Create(inviteFriendId);
			var DocInviteFriendTextDictionary = CreateInviteFriendTextDictionary(inviteFriendId, languageCodeList);
			// DocInviteFriend is listed before DataStatusCode because the status setter writes
			// through to it; swapping them would dereference null.
			var docInviteFriendEntity = new DocInviteFriendEntity()
			{
				DocInviteFriend = docInviteFriend,
				DataStatusCode = DataStatusCode.New,
				DocInviteFriendTextDictionary = DocInviteFriendTextDictionary
			};
			return docInviteFriendEntity;
		}
		#endregion

		/// <summary>
		/// Pairs each record with every text in any language set whose InviteFriendId matches,
		/// keyed by the text's own LanguageCode. A record with no match gets an empty dictionary.
		/// Two matches with the same language make Add throw. Records are used as they are, not
		/// cloned.
		/// </summary>
		public static List<DocInviteFriendEntity> SetupEntity(List<DocInviteFriend> docInviteFriendList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			var docEntityList = new List<DocInviteFriendEntity>();

			foreach (var docInviteFriend in docInviteFriendList)
			{
				var docInviteFriendTextDictionary = new Dictionary<LanguageCode, DocInviteFriendText>();

				var inviteFriendId = docInviteFriend.InviteFriendId;
				foreach (var kv in docMonsterDashTextDictionary)
				{
					var docMonsterDashText = kv.Value;
					foreach (var docInviteFriendText in docMonsterDashText.DocInviteFriendTextList)
					{
						if (docInviteFriendText.InviteFriendId == inviteFriendId)
						{
							docInviteFriendTextDictionary.Add(docInviteFriendText.LanguageCode, docInviteFriendText);
						}
					}
				}

				var docEntity = new DocInviteFriendEntity()
				{
					DocInviteFriend = docInviteFriend,
					DocInviteFriendTextDictionary = docInviteFriendTextDictionary
				};

				docEntityList.Add(docEntity);
			}

			return docEntityList;
		}
	}
}
