/// <summary>
/// レース ドキュメント
/// </summary>
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// Holds one race's settings (IDs, round, entry count, course, top-checkpoint reward box and
    /// two reward tables) and turns them into database rows through the Data* properties. Each
    /// public setter raises the modified flag, so edits made through properties mark the document
    /// as changed.
    /// </summary>
    public class DocRace : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Shared sentinel for "no race". After the static constructor runs, it holds a race whose
        /// RaceId is -1 and whose other fields keep their defaults, so it fails IsValid and prints
        /// as dashes.
        /// </summary>
        public static DocRace INVALID;

        static DocRace()
        {
            INVALID = new DocRace();

            DocRace invalid = new DocRace()
            {
                RaceId = -1
            };

            INVALID = invalid;
        }

        #region レース報酬ランク

        /// <summary>
        /// Pairs a trophy code with a target time and a reward box ID. DataRaceTrophyRewardList
        /// turns each one into a row keyed by this race's ID.
        /// </summary>
        [Serializable]
        public class RaceTrophyReward
        {
            public RaceTrophyCode RaceTrophyCode { get; set; }      // レース報酬のトロフィーコード
            public float TargetTime { get; set; }                   // 目標達成タイム
            public int RewardBoxId { get; set; }                    // 報酬抽選ボックスID
        }

        #endregion

        #region 順位別報酬ランク

        /// <summary>
        /// Pairs a finishing position with a reward box ID. DataRaceRankingRewardList turns each
        /// one into a row keyed by this race's ID.
        /// </summary>
        [Serializable]
        public class RaceRankingReward
        {
            public RaceResultCode RaceResultCode { get; set; }      // 順位
            public int RewardBoxId { get; set; }                    // 報酬抽選ボックスID
        }

        #endregion

        /// <summary>
        /// -1 is the starting value for every ID field here. IsValid and ToString then judge the
        /// document by whether RaceId passes Validator.isValidId.
        /// </summary>
        private int raceId = -1;         // レースID
        private int raceSeriesId = -1;   // レースシリーズID
        private int round = -1;         // ラウンド
        /// <summary>
        /// Starts at 4 rather than -1, unlike the ID fields around it.
        /// </summary>
        private int entryTeam = 4;       // 出場人数
        private int courseId = -1;       // コースID
        private int topCheckPointRewardBoxId = -1;   // トップチェックポイント報酬抽選ボックスID
        /// <summary>
        /// Both lists start empty and non-null, so the Data*List getters can loop over them on a
        /// fresh document. Assigning null through the setters would make those foreach loops throw.
        /// </summary>
        private List<RaceTrophyReward> raceTrophyRewardList = new List<RaceTrophyReward>();      // レース報酬ランク
        private List<RaceRankingReward> raceRankingRewardList = new List<RaceRankingReward>();  // 順位別報酬ランク
        private string memo = "";

        /// <summary>
        /// コンストラク
        /// </summary>
        public DocRace()
        {
        }

        /// <summary>
        /// 有効な目標時間か
        /// </summary>
        public const float MIN_TARGET_TIME = 0.0f;
        /// <summary>
        /// Limits for RaceTrophyReward.TargetTime. Create fills new trophies with 0, which equals
        /// MIN_TARGET_TIME.
        /// </summary>
        public const float MAX_TARGET_TIME = 9999.9f;

        /// <summary>
        /// ID
        /// </summary>
        /// <returns>ID</returns>
        [XmlIgnore()]
        public override int Id
        {
            // Exposes RaceId as the base-class ID, so code working through DocBase sees the race
            // ID.
            get { return RaceId; }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベースレース</returns>
        [XmlIgnore()]
        public DataRace DataRace
        {
            // Memo is not part of this row.
            get
            {
                // Builds a new row from the current property values on every read, so changing the
                // returned object does not change this document.
                DataRace dataRace = new DataRace()
                {
                    race_id = RaceId,
                    race_series_id = RaceSeriesId,
                    round = Round,
                    entry_team = EntryTeam,
                    course_id = CourseId,
                    top_check_point_reward_box_id = TopCheckPointRewardBoxId
                };

                return dataRace;
            }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベースレース報酬ランク</returns>
        [XmlIgnore()]
        public List<DataRaceTrophyReward> DataRaceTrophyRewardList
        {
            get
            {
                // Emits one row per trophy tier, each stamped with this race's RaceId and the
                // trophy code cast to int. For a time-attack race made by Create with ID 5, that
                // gives three rows (gold, silver, bronze) with race_id 5 and reward_box_id -1. An
                // empty list gives an empty result.
                List<DataRaceTrophyReward> dataRaceTrophyRewardList = new List<DataRaceTrophyReward>();

                foreach (RaceTrophyReward raceTrophyReward in this.RaceTrophyRewardList)
                {
                    DataRaceTrophyReward dataRaceTrophyReward = new DataRaceTrophyReward()
                    {
                        race_id = RaceId,
                        race_trophy = (int)raceTrophyReward.RaceTrophyCode,
                        target_time = raceTrophyReward.TargetTime,
                        reward_box_id = raceTrophyReward.RewardBoxId
                    };
                    dataRaceTrophyRewardList.Add(dataRaceTrophyReward);
                }
                return dataRaceTrophyRewardList;
            }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベースプレー設定順位別報酬ランク</returns>
        [XmlIgnore()]
        public List<DataRaceRankingReward> DataRaceRankingRewardList
        {
            get
            {
                // Same pattern for finishing positions. A race made by Create with play type race
                // gets four rows, first to fourth, each with race_id set to RaceId.
                List<DataRaceRankingReward> dataRaceRankingRewardList = new List<DataRaceRankingReward>();

                foreach (RaceRankingReward raceRankingReward in this.RaceRankingRewardList)
                {
                    DataRaceRankingReward dataRaceRankingReward = new DataRaceRankingReward()
                    {
                        race_id = RaceId,
                        race_result = (int)raceRankingReward.RaceResultCode,
                        reward_box_id = raceRankingReward.RewardBoxId
                    };
                    dataRaceRankingRewardList.Add(dataRaceRankingReward);
                }
                return dataRaceRankingRewardList;
            }
        }

        /// <summary>
        /// レースID
        /// </summary>
        public int RaceId
        {
            get
            {
                return raceId;
            }
            set
            {
                raceId = value;
                modified = true;
            }
        }

        /// <summary>
        /// レースシリーズID
        /// </summary>
        public int RaceSeriesId
        {
            get
            {
                return raceSeriesId;
            }
            set
            {
                raceSeriesId = value;
                modified = true;
            }
        }

        /// <summary>
        /// ラウンド
        /// </summary>
        public int Round
        {
            get
            {
                return round;
            }
            set
            {
                round = value;
                modified = true;
            }
        }

        /// <summary>
        /// 出場人数
        /// </summary>
        public int EntryTeam
        {
            get
            {
                return entryTeam;
            }
            set
            {
                entryTeam = value;
                modified = true;
            }
        }

        /// <summary>
        /// コースID
        /// </summary>
        public int CourseId
        {
            get
            {
                return courseId;
            }
            set
            {
                courseId = value;
                modified = true;
            }
        }

        /// <summary>
        /// トップチェックポイント報酬抽選ボックスID
        /// </summary>
        public int TopCheckPointRewardBoxId
        {
            get
            {
                return topCheckPointRewardBoxId;
            }
            set
            {
                topCheckPointRewardBoxId = value;
                modified = true;
            }
        }

        /// <summary>
        /// レース報酬ランク
        /// </summary>
        public List<RaceTrophyReward> RaceTrophyRewardList
        {
            get
            {
                return raceTrophyRewardList;
            }
            // Only replacing a list through its setter raises modified. Adding to or editing
            // RaceTrophyRewardList or RaceRankingRewardList in place through the getter leaves the
            // flag as it was.
            set
            {
                raceTrophyRewardList = value;
                modified = true;
            }
        }

        /// <summary>
        /// 順位別報酬ランク
        /// </summary>
        public List<RaceRankingReward> RaceRankingRewardList
        {
            get
            {
                return raceRankingRewardList;
            }
            set
            {
                raceRankingRewardList = value;
                modified = true;
            }
        }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get
            {
                return memo;
            }
            set
            {
                memo = value;
                modified = true;
            }
        }

        [XmlIgnore()]
        public bool IsValid
        {
            get
            {
                // Delegates the check on RaceId to Validator.isValidId. ToString uses the result
                // to choose between the padded ID and dashes.
                return Validator.isValidId(RaceId);
            }
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">IDかDocRace</param>
        /// <returns>0:id一致、負数:自分がobjより小さい、正数:自分がobjより大きい</returns>
        public int CompareTo(object obj)
        {
            DocRace other = obj as DocRace;
            // Ordering uses RaceId alone, so two races with the same ID compare as 0 whatever
            // their other fields hold.
            return RaceId.CompareTo(other.RaceId);
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public Object Clone()
        {
            DocRace clone = new DocRace();
            // Copies this document into a new instance through the static Copy, which hands both
            // to Util.Copy and returns its result.
            return Copy(this, clone);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="docRace">コピー元</param>
        /// <returns>クローン</returns>
        public DocRace Copy(DocRace docRace)
        {
            // Runs in the opposite direction to Clone: docRace is the source, and this instance is
            // overwritten and returned.
            DocRace clone = Copy(docRace, this);
            return clone;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocRace Copy(DocRace src, DocRace dst)
        {
            return Util.Copy(src, dst);
        }

        /// <summary>
        /// テキスト化
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            string strValue;

            if (IsValid)
            {
                // Pads to at least four digits: RaceId 7 gives "0007", while 12345 stays "12345".
                strValue = String.Format("{0:D4}", RaceId);
            }
            else
            {
                // Eight dashes stand for any race that fails IsValid, INVALID included.
                strValue = "--------";
            }
            return strValue;
        }

        /// <summary>
        /// 新規生成
        /// </summary>
        /// <param name="raceId">レースID</param>
        /// <returns>新規ドキュメント</returns>
        public static DocRace Create(int raceId, PlayTypeCode playTypeCode)
        {
            List<RaceTrophyReward> raceTrophyRewardList = new List<RaceTrophyReward>();
            List<RaceRankingReward> raceRankingRewardList = new List<RaceRankingReward>();

            // Only timeAttack and race prefill a table, and any other play type leaves both lists
            // empty. Each case fills just one list, so a time-attack race has no ranking rewards
            // and a race has no trophy rewards.
            switch (playTypeCode)
            {
                // タイムアタック
                case PlayTypeCode.timeAttack:
                    // 初期表示用
                    raceTrophyRewardList.Add(new RaceTrophyReward(){ RaceTrophyCode = RaceTrophyCode.gold, RewardBoxId = -1, TargetTime = 0 });
                    // Every tier starts with RewardBoxId -1, the same value the ID fields use by
                    // default, and TargetTime 0.
                    raceTrophyRewardList.Add(new RaceTrophyReward(){ RaceTrophyCode = RaceTrophyCode.silver, RewardBoxId = -1, TargetTime = 0 });
                    raceTrophyRewardList.Add(new RaceTrophyReward(){ RaceTrophyCode = RaceTrophyCode.bronze, RewardBoxId = -1, TargetTime = 0 });
                    break;
                // レース
                case PlayTypeCode.race:
                    // 初期表示用
                    raceRankingRewardList.Add(new RaceRankingReward() { RaceResultCode = RaceResultCode.FirstFinished, RewardBoxId = -1 });
                    // Four positions are added, first through fourth, the same count as the
                    // default EntryTeam.
                    raceRankingRewardList.Add(new RaceRankingReward() { RaceResultCode = RaceResultCode.SecondFinished, RewardBoxId = -1 });
                    raceRankingRewardList.Add(new RaceRankingReward() { RaceResultCode = RaceResultCode.ThirdFinished, RewardBoxId = -1 });
                    raceRankingRewardList.Add(new RaceRankingReward() { RaceResultCode = RaceResultCode.FourthFinished, RewardBoxId = -1 });
                    break;
            }
            // Setting DataStatusCode to New marks the record as new. Assigning through the setters
            // also leaves modified set.
            DocRace docRace = new DocRace()
            {
                DataStatusCode = DataStatusCode.New,
                RaceId = raceId,
                RaceTrophyRewardList = raceTrophyRewardList,
                RaceRankingRewardList = raceRankingRewardList
            };
            return docRace;
        }
    }
}
