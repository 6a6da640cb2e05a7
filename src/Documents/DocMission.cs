/*
 * Holds one editable mission record: type and kind codes, sort order, a key mission id, a reward
 * list, a reward model id, a TransViewCode with its parameter, an achievement id, a parameter
 * string and a memo. Each setter also raises the modified flag. For output, the record splits into
 * one DataMission row plus one DataMissionReward row per reward, all keyed by MissionId. The code
 * name properties resolve display text through the current tool language, and cloning and copying
 * end in the one static Copy.
 */
using System;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Codes;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>ミッションドキュメント</summary>
	public class DocMission : DocBase, ICloneable, IComparable
	{
		//--------------------------------------------------------------------------------
		// 報酬
		//--------------------------------------------------------------------------------
		[System.Serializable]
		public class MissionReward {
			/// <summary>
			/// Slot and reward ids are copied unchanged into each DataMissionReward row.
			/// </summary>
			public int SlotId{get;set;}
			public int RewardId{get;set;}
		}

		//--------------------------------------------------------------------------------
		// ミッション
		//--------------------------------------------------------------------------------
		public class TotalLoginCount {
			/// <summary>
			/// This class and the nested classes after it, up to the fields, carry only public
			/// fields and no logic; three of them have no fields at all.
			/// </summary>
			public int totalLoginCount;
		}

		public class PlayerRank {
			public PlayerSubRankCode playerSubRankCode;
		}

		public class PlayerLevel {
			public int playerLevel;
		}

		public class MultiPlayEntryCount {
			public int multiPlayEntryCount;
		}

		public class MultiPlayWinCount {
			public int multiPlayWinCount;
		}

		public class MultiPlayBreakCount {
			public int multiPlayBreakCount;
		}

		public class BeastiaryCount {
			public int beastiaryCount;
		}

		public class MonsterItemEvolutionCount {
			public int monsterItemEvolutionCount;
		}

		public class MonsterMonsterEvolutionCount {
			public int monsterMonsterEvolutionCount;
		}

		public class FriendCount {
			public int friendCount;
		}

		public class GoldTrophyCount {
			public int goldTrophyCount;
		}

		public class InviteFriendCount {
			public int inviteFriendCount;
		}

		public class StageClear {
			public int stageId;
		}

		public class RaceSeriesClear {
			public int raceSeriesId;
		}

		public class TutorialClear {
		}

		public class PostReview {
		}

		public class PostSNS {
		}

		//--------------------------------------------------------------------------------
		// フィールド
		//--------------------------------------------------------------------------------
		private int missionId = -1;
		/// <summary>
		/// Codes start at INVALID, ids at -1 and sortOrder at 0.
		/// </summary>
		private MissionTypeCode missionTypeCode = MissionTypeCode.INVALID;
		private MissionKindCode missionKindCode = MissionKindCode.INVALID;
		private int sortOrder;
		private int keyMissionId = -1;
		/// <summary>
		/// The reward list starts empty rather than null, so DataMissionRewardList can enumerate it
		/// on a new document.
		/// </summary>
		private List<MissionReward> missionRewardList = new List<MissionReward>();
		private int rewardModelId = -1;
		private TransViewCode transViewCode = TransViewCode.INVALID;
		private string transViewParam = "";
		private string googleAchievementId = "";
		private string param = "";
		private string memo = "";

		//--------------------------------------------------------------------------------
		// 無効値
		//--------------------------------------------------------------------------------
		public static DocMission INVALID;
		static DocMission() {
			INVALID = new DocMission();
			// The shared placeholder ends up with MissionId -1; because the id goes through the
			// property, its modified flag is set.
			INVALID = new DocMission() {
				MissionId = -1
			};
		}

		//--------------------------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override int Id {
			get {
				return MissionId;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public DataMission DataMission {
			get {
				// Builds one flat row per read, with the codes written as integers. Memo and the
				// reward list are left out; rewards go out through DataMissionRewardList instead.
				DataMission dataMission = new DataMission {
					mission_id					= MissionId,
					mission_type				= (int)MissionTypeCode,
					mission_kind				= (int)MissionKindCode,
					sort_order					= SortOrder,
					key_mission_id				= KeyMissionId,
					param						= Param,
					reward_model_id				= rewardModelId,
					trans_view					= (int)TransViewCode,
					trans_view_param			= TransViewParam,
					google_achievement_id		= GoogleAchievementId
				};
				return dataMission;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public List<DataMissionReward> DataMissionRewardList {
			get {
				// Each reward becomes a row stamped with this mission's id, in list order; e.g.
				// mission 10 with two rewards gives two rows, both with mission_id 10. An empty
				// list gives an empty result, while a null list assigned through MissionRewardList
				// throws here.
				List<DataMissionReward> dataMissionRewardList = new List<DataMissionReward>();
				missionRewardList.ForEach( ( MissionReward missionReward ) => {
					DataMissionReward dataMissionReward = new DataMissionReward {
						mission_id	= MissionId,
						slot_id		= missionReward.SlotId,
						reward_id	= missionReward.RewardId
					};
					dataMissionRewardList.Add( dataMissionReward );
				} );
				return dataMissionRewardList;
			}
		}

		public int MissionId {
			get { return missionId; }
			set { missionId = value; modified = true; }
		}

		public MissionTypeCode MissionTypeCode {
			get { return missionTypeCode; }
			set { missionTypeCode = value; modified = true; }
		}

		public MissionKindCode MissionKindCode {
			get { return missionKindCode; }
			set { missionKindCode = value; modified = true; }
		}

		public int SortOrder {
			get { return sortOrder; }
			set { sortOrder = value; modified = true; }
		}

		public int KeyMissionId {
			get { return keyMissionId; }
			set { keyMissionId = value; modified = true; }
		}

		/// <summary>
		/// The getter hands out the live list, so adding or removing rewards through it does not
		/// set modified; only assigning a new list does.
		/// </summary>
		public List<MissionReward> MissionRewardList {
			get { return missionRewardList; }
			set { missionRewardList = value; modified = true; }
		}

		public int RewardModelId {
			get { return rewardModelId; }
			set { rewardModelId = value; modified = true; }
		}

		public TransViewCode TransViewCode {
			get { return transViewCode; }
			set { transViewCode = value; modified = true; }
		}

		public string TransViewParam {
			get { return transViewParam; }
			set { transViewParam = value; modified = true; }
		}

		public string GoogleAchievementId {
			get { return googleAchievementId; }
			set { googleAchievementId = value; modified = true; }
		}

		public string Param {
			get { return param; }
			set { param = value; modified = true; }
		}

		public string Memo {
			get{ return memo; }
			set { memo = value; modified = true; }
		}


		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid {
			get {
				// Validity rests on MissionId alone.
				return Validator.isValidId(MissionId);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string MissionTypeCodeName {
			get {
				// Each name property needs its code to be present in the current-language
				// dictionary, including INVALID on a fresh document.
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				DocCode<MissionTypeCode> missionTypeCodeDocCode = monsterDashCodeContainer.MissionTypeCodeDictionary[MissionTypeCode];
				String codeName = missionTypeCodeDocCode.codeName;
				return codeName;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string MissionKindCodeName {
			get {
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				DocCode<MissionKindCode> missionKindCodeDocCode = monsterDashCodeContainer.MissionKindCodeDictionary[MissionKindCode];
				String codeName = missionKindCodeDocCode.codeName;
				return codeName;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string TransViewCodeName {
			get {
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				DocCode<TransViewCode> transViewCodeDocCode = monsterDashCodeContainer.TransViewCodeDictionary[TransViewCode];
				String codeName = transViewCodeDocCode.codeName;
				return codeName;
			}
		}

		//--------------------------------------------------------------------------------
		// 比較と複製
		//--------------------------------------------------------------------------------
		public int CompareTo( object obj ) {
			// obj must be a DocMission; ordering uses MissionId only, not SortOrder.
			DocMission docMission = obj as DocMission;
			return MissionId.CompareTo( docMission.MissionId );
		}

		public object Clone() {
			DocMission docMission = new DocMission();
			return Copy( this, docMission );
		}

		public DocMission Copy( DocMission docMission ) {
			// The argument is the source and this instance is the target.
			return Copy( docMission, this );
		}

		static public DocMission Copy( DocMission src, DocMission dst ) {
			return Util.Copy( src, dst );
		}

		public override string ToString() {
			// Invalid ids print as dashes; others are padded to four digits, e.g. 42 becomes 0042.
			if( IsValid == false ) {
				return "--------";
			}
			return string.Format( "{0:D4}", MissionId );
		}

		public static DocMission Create( int missionId ) {
			// A new mission gets status New and the caller's id; everything else keeps the field
			// defaults, including an empty reward list.
			DocMission docMission = new DocMission() {
				DataStatusCode	= DataStatusCode.New,
				MissionId		= missionId
			};
			return docMission;
		}
	}
}
