/*
 * Wraps one multi-play win bonus reward as an editable entity that has no per-language texts. Id
 * and DataStatusCode are delegated to the wrapped DocMultiPlayWinBonusReward, so it must be set
 * before either is used. Modified and ResetModified cover only the entity flag and the reward.
 * Create makes a new reward marked New, SetupEntity wraps loaded rewards one to one, and Clone and
 * Copy duplicate the reward by cloning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// DocMultiPlayWinBonusRewardのエンティティ
	/// </summary>
	public class DocMultiPlayWinBonusRewardEntity : DocBaseEntity,ICloneable,IComparable {
		/// <summary>
		/// Placeholder wrapping DocMultiPlayWinBonusReward.INVALID; ToString compares against it to
		/// print dashes.
		/// </summary>
		public static DocMultiPlayWinBonusRewardEntity INVALID;
		static DocMultiPlayWinBonusRewardEntity() {
			DocMultiPlayWinBonusReward docMultiPlayWinBonusReward = DocMultiPlayWinBonusReward.INVALID;
			INVALID = new DocMultiPlayWinBonusRewardEntity() {
				DocMultiPlayWinBonusReward = docMultiPlayWinBonusReward
			};
		}


		[XmlIgnore()]
		public override int Id {
			get {
				// The entity's Id is the reward's BonusId.
				return DocMultiPlayWinBonusReward.BonusId;
			}
		}
		public override DataStatusCode DataStatusCode {
			get {
				return DocMultiPlayWinBonusReward.DataStatusCode;
			}

			set {
				// Writes into the wrapped reward, so that reward must be assigned first.
				DocMultiPlayWinBonusReward.DataStatusCode = value;
			}
		}

		[XmlIgnore()]
		public DocMultiPlayWinBonusReward DocMultiPlayWinBonusReward { get; set; }
		[XmlIgnore()]
		public bool Modified {
			get {
				// Only the entity flag and the reward are checked, since there is no text
				// dictionary.
				if ( base.Modified || DocMultiPlayWinBonusReward.Modified ) {
					return true;
				}
				return false;
			}
		}

		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode ) {
			// With no per-language texts there is nothing to add, so callers receive null.
			return null;
		}

		public override void ResetModified() {
			// Clears both the entity flag and the reward's flag.
			modified = false;
			DocMultiPlayWinBonusReward.ResetModified();
		}

		#region ICloneable メンバー

		public int CompareTo(object obj) {
			DocMultiPlayWinBonusRewardEntity entity = obj as DocMultiPlayWinBonusRewardEntity;
			// Orders entities by BonusId.
			return Id.CompareTo( entity.Id );
		}
		public object Clone() {
			DocMultiPlayWinBonusRewardEntity copy = new DocMultiPlayWinBonusRewardEntity();
			return Copy( this, copy );
		}
		public DocMultiPlayWinBonusRewardEntity Copy( DocMultiPlayWinBonusRewardEntity docMultiPlayWinBonusRewardEntity ) {
			return Copy( docMultiPlayWinBonusRewardEntity, this );
		}
		public static DocMultiPlayWinBonusRewardEntity Copy( DocMultiPlayWinBonusRewardEntity src, DocMultiPlayWinBonusRewardEntity dst ) {
			// Only the reward needs copying; dst's previous reward is replaced by a clone of
			// src's.
			dst.DocMultiPlayWinBonusReward = src.DocMultiPlayWinBonusReward.Clone() as DocMultiPlayWinBonusReward;
			return dst;
		}
		public override string ToString() {
			if ( this != INVALID ) {
				// Example: bonus 15 prints 0015; the INVALID placeholder prints eight dashes.
				return string.Format( "{0:D4}",
				DocMultiPlayWinBonusReward.BonusId
				);
			}
			return "--------";
		}
		#endregion

		public string MultiPlayRewardListString() {
			// Each reward's display name is looked up through its reward entity and joined with ",
			// "; a slot whose reward is missing gives an empty name.
			return string.Join( ", ", DocMultiPlayWinBonusReward.MultiPlayRewardList.Select(x=>x.getRewardEntity()?.RewardName ?? string.Empty).ToArray() );
		}

		public static DocMultiPlayWinBonusRewardEntity Create( int bonusId, List<LanguageCode> languageCodeList ) {
			var docMultiPlayWinBonusReward = DocMultiPlayWinBonusReward.Create( bonusId );
			// The reward is assigned before DataStatusCode because that setter writes into it.
			var docMultiPlayWinBonusRewardEntity =
				new DocMultiPlayWinBonusRewardEntity() {
					DocMultiPlayWinBonusReward = docMultiPlayWinBonusReward,
					DataStatusCode = DataStatusCode.New
				};
			return docMultiPlayWinBonusRewardEntity;
		}

		public static List<DocMultiPlayWinBonusRewardEntity> SetupEntity( List<DocMultiPlayWinBonusReward> docMultiPlayWinBonusRewardList,
																Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary ) {
			List<DocMultiPlayWinBonusRewardEntity> docMultiPlayWinBonusRewardEntityList = new List<DocMultiPlayWinBonusRewardEntity>();
			foreach ( DocMultiPlayWinBonusReward docMultiPlayWinBonusReward in docMultiPlayWinBonusRewardList ) {
				// Each loaded reward is wrapped by reference in order, keeping its existing
				// status; an empty list gives an empty result.
				var docMultiPlayWinBonusRewardEntity = new DocMultiPlayWinBonusRewardEntity() {
					DocMultiPlayWinBonusReward = docMultiPlayWinBonusReward
				};

				docMultiPlayWinBonusRewardEntityList.Add( docMultiPlayWinBonusRewardEntity );
			}
			return docMultiPlayWinBonusRewardEntityList;
		}
		public DocMultiPlayWinBonusRewardEntity() {
		}
	}
}
