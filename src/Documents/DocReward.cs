/*
 * Models one reward record for an editing tool and derives the second- to fourth-place rewards of
 * a ranking race from a first-place base. Each property setter raises the inherited modified flag,
 * DataReward flattens the record into a data row, and Clone and Copy both go through Util.Copy.
 * CreateRaceSeriesRewards clones the base three times. For each clone, CreateRaceSeriesRewardId
 * moves the ID into an offset range, and for gold, experience or medal rewards
 * CalcRaceSeriesRewardValue scales the amount held as JSON in Param. The nested Reward* classes
 * give the JSON shapes that Param is read and written with.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {

    /// <summary>
    /// A reward's Id is its RewardId, so sorting, validity and display all key on that one number.
    /// </summary>
    public class DocReward : DocBase, ICloneable, IComparable {

        /// <summary>
        /// 無効なデータを示す静的オブジェクト.
        /// </summary>
        public static DocReward INVALID = new DocReward();

        /// <summary>
        /// Backing field for AdminMail, which DataReward writes out as 1 or 0.
        /// </summary>
        private bool adminMail;

        /// <summary>
        /// Static field initializers run before this body, so INVALID is first a default instance
        /// and is then replaced by one whose RewardId is set to -1 through the setter, which also
        /// marks it modified.
        /// </summary>
        static DocReward() {
            DocReward docReward = new DocReward();
            docReward.RewardId = -1;
            INVALID = docReward;
        }

        [XmlIgnore()]
        public override int Id {
            get {
                return RewardId;
            }
        }

        /// <summary>
        /// Builds a new DataReward row on every read, so changes to the returned object never reach
        /// this document. The enum is written as its int value and AdminMail as 1 or 0, while Memo
        /// is not carried over.
        /// </summary>
        [XmlIgnore()]
        public DataReward DataReward {
            get {
                DataReward dataReward = new DataReward();

                dataReward.reward_id = RewardId;
                dataReward.reward_type = (int)RewardTypeCode;
                dataReward.param = Param;
                dataReward.admin_mail = (AdminMail == true) ? 1 : 0;

                return dataReward;
            }
        }

        /// <summary>
        /// Every setter in this class sets the modified flag, even when the new value equals the
        /// old one.
        /// </summary>
        public int RewardId {
            get {
                return rewardId;
            }
            set {
                rewardId = value;
                modified = true;
            }
        }

        private int rewardId = -1;

        public RewardTypeCode RewardTypeCode {
            get {
                return rewardTypeCode;
            }
            set {
                rewardTypeCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// -1 cast to the enum marks a record with no type chosen yet; RewardTypeCodeName looks
        /// this value up like any other.
        /// </summary>
        private RewardTypeCode rewardTypeCode = (RewardTypeCode)(-1);

        public string Param {
            get {
                return param;
            }
            set {
                param = value;
                modified = true;
            }
        }

        /// <summary>
        /// Holds the reward amount as JSON in the shape of one of the nested Reward* classes, e.g.
        /// {"gold":100} for RewardGold under Newtonsoft's default member naming.
        /// </summary>
        private string param = "";

        public bool AdminMail {
            get {
                return adminMail;
            }
            set {
                adminMail = value;
                modified = true;
            }
        }

        public string Memo {
            get {
                return memo;
            }
            set {
                memo = value;
                modified = true;
            }
        }

        private string memo = "";

        /// <summary>
        /// Validity depends only on RewardId as judged by Validator.isValidId; ToString falls back
        /// to dashes when it is false.
        /// </summary>
        [XmlIgnore()]
        public bool IsValid {
            get {
                return Validator.isValidId(RewardId);
            }
        }

        /// <summary>
        /// Resolves the display name through the code container for the tool's current language, so
        /// the text follows ToolDataContainer.LanguageCode.
        /// </summary>
        [XmlIgnore()]
        public string RewardTypeCodeName {
            get {
                MonsterDashCodeContainer MonsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                DocCode<RewardTypeCode> docCode = MonsterDashCodeContainer.RewardTypeCodeDictionary[RewardTypeCode];
                string codeName = docCode.codeName;

                return codeName;
            }
        }

        /// <summary>
        /// Orders by RewardId alone; obj must be a DocReward, since a failed cast leaves docReward
        /// null and the call throws.
        /// </summary>
        public int CompareTo(object obj) {
            DocReward docReward = obj as DocReward;
            return RewardId.CompareTo(docReward.RewardId);
        }

        /// <summary>
        /// Returns a fresh DocReward filled from this one by Util.Copy.
        /// </summary>
        public object Clone() {
            DocReward clone = new DocReward();

            return Copy(this, clone);
        }

        /// <summary>
        /// Copies the argument into this instance, the reverse direction of Clone.
        /// </summary>
        public DocReward Copy(DocReward docReward) {
            return Copy(docReward, this);
        }

        public static DocReward Copy(DocReward src, DocReward dst) {
            return Util.Copy<DocReward>(src, dst);
        }

        /// <summary>
        /// D4 pads to at least four digits: RewardId 12 gives "0012", while a generated ID such as
        /// 100000012 prints in full.
        /// </summary>
        public override string ToString() {
            if (IsValid) {
                return string.Format("{0:D4}", RewardId);

            } else {
                return "--------";
            }
            
        }

        /// <summary>
        /// Marks the new record as New; the RewardId setter also raises the modified flag.
        /// </summary>
        public static DocReward Create(int rewardId) {
            DocReward newDocReward = new DocReward();

            newDocReward.DataStatusCode = DataStatusCode.New;
            newDocReward.RewardId = rewardId;

            return newDocReward;
        }

        /// <summary>
        /// ランキングレースの報酬IDを自動生成するときのオフセット.
        /// </summary>
        private enum AutoGenerateRewardIdOffset : int {
            // ランキングレース 2 〜 4 位のオフセット.
            RACE_SERIES_2ND = 100000000,
            /// <summary>
            /// Each place gets its own block of one hundred million IDs above the base ID.
            /// </summary>
            RACE_SERIES_3RD = 200000000,
            RACE_SERIES_4TH = 300000000
        }

        /// <summary>
        /// ランキングレースの順位ごとの報酬IDを生成.
        /// </summary>
        /// <param name="raceResultCode">レース結果.</param>
        /// <param name="baseRewardId">Base reward identifier.</param>
        /// <returns></returns>
        public static int CreateRaceSeriesRewardId(RaceResultCode raceResultCode, int baseRewardId) {
            // -1 is returned for any result other than first to fourth place.
            int rewardId = -1;

            // First place keeps the base ID unchanged, so the base reward itself is the winner's
            // reward.
            if (raceResultCode == RaceResultCode.FirstFinished) {
                rewardId = baseRewardId;

            } else if (autoGenerateRewardIdOffsetDictionary.ContainsKey(raceResultCode)) {
                // Worked example: base 1234 at ThirdFinished gives 200000000 + 1234 = 200001234.
                // Base IDs below 100000000 keep the four places in separate ranges.
                rewardId = (int)autoGenerateRewardIdOffsetDictionary[raceResultCode] + baseRewardId;

            }

            return rewardId;
        }

        /// <summary>
        /// 報酬IDのオフセットの種類.
        /// RaceResultCode の 2位以下を keyにして使います。
        /// </summary>
        private static Dictionary<RaceResultCode, AutoGenerateRewardIdOffset> autoGenerateRewardIdOffsetDictionary = new Dictionary<RaceResultCode, AutoGenerateRewardIdOffset>() {
            {RaceResultCode.SecondFinished,	AutoGenerateRewardIdOffset.RACE_SERIES_2ND},
            {RaceResultCode.ThirdFinished,	AutoGenerateRewardIdOffset.RACE_SERIES_3RD},
            {RaceResultCode.FourthFinished,	AutoGenerateRewardIdOffset.RACE_SERIES_4TH}
        };

        /// <summary>
        /// These classes are the JSON shapes of Param for each reward type; only RewardGold,
        /// RewardExp and RewardMedal are read in this class.
        /// </summary>
        public class RewardCrystal {
            public int crystal;
        }

        public class RewardGold {
            public int gold;
        }

        public class RewardGachaPoint {
            public int gachaPoint;
        }

        public class RewardEvolutionGoods {
            public int evolutionGoodsId;
            public int numEvolutionGoods;
        }

        public class RewardItem {
            public int itemId;
            public int numItem;
        }

        public class RewardMonster {
            public int monsterId;
            public int level;
            public float speedPowerUp;
            public float staminaPowerUp;
            public int actionSkillLevel;
            public int numMonster;
            /// <summary>
            /// Stays 1 when the JSON being read has no dash field.
            /// </summary>
            public int dash = 1;
        }

        public class RewardExp {
            public int exp;
        }

        public class RewardMedal {
            public int medal;
        }

        /// <summary>
        /// ランキングレースの順位ごとの報酬値計算.
        /// レース結果ごとの報酬計算に使います。
        /// </summary>
        /// <param name="baseRewardValue">基準報酬値.</param>
        /// <param name="raceResultCode">レース結果.</param>
        /// <returns></returns>
        private static int CalcRaceSeriesRewardValue(int baseRewardValue, RaceResultCode raceResultCode) {
            // Integer arithmetic truncates, so for a base of 10 the four places get 10, 7, 5 and
            // 2.
            int value = baseRewardValue;

            if (raceResultCode == RaceResultCode.FirstFinished) {
                value = (value * 4) / 4;        // 100%

            } else if (raceResultCode == RaceResultCode.SecondFinished) {
                value = (value * 3) / 4;        // 75%

            } else if (raceResultCode == RaceResultCode.ThirdFinished) {
                value = (value * 2) / 4;        // 50%

            } else if (raceResultCode == RaceResultCode.FourthFinished) {
                value /= 4;                     // 25%

            } else {
                // Any other result, including a finish outside the top four, earns nothing.
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// For gold, experience and medal rewards Param must hold JSON of the matching shape. Other
        /// reward types keep the base Param unchanged and only get a new ID.
        /// </summary>
        private static DocReward CreateRaceSeriesReward(DocReward baseDocReward, RaceResultCode raceResultCode) {

            // パラメタ取得.
            int rewardId = CreateRaceSeriesRewardId(raceResultCode, baseDocReward.Id);      // rewardId.
            // The clone starts as a copy of the base, so only RewardId and Param are changed
            // below.
            DocReward newDocReward = baseDocReward.Clone() as DocReward;                    // 新しい報酬を作ります
            string param = baseDocReward.Param;

            // The rebuilt JSON holds only the scaled field; e.g. {"gold":100} becomes {"gold":75}
            // at second place.
            if (baseDocReward.RewardTypeCode == RewardTypeCode.RewardGold) {    // 報酬がゴールド.
                RewardGold rewardGold = JsonConvert.DeserializeObject<RewardGold>(baseDocReward.Param);
                int gold = CalcRaceSeriesRewardValue(rewardGold.gold, raceResultCode);
                param = JsonConvert.SerializeObject(new RewardGold() { gold = gold });
            }
            else if (baseDocReward.RewardTypeCode == RewardTypeCode.RewardExp) {   // 報酬が経験値.
                RewardExp rewardExp = JsonConvert.DeserializeObject<RewardExp>(baseDocReward.Param);
                int exp = CalcRaceSeriesRewardValue(rewardExp.exp, raceResultCode);
                param = JsonConvert.SerializeObject(new RewardExp() { exp = exp });
            } else if (baseDocReward.RewardTypeCode == RewardTypeCode.RewardMedal) {   // 報酬がメダル.
                RewardMedal rewardMedal = JsonConvert.DeserializeObject<RewardMedal>(baseDocReward.Param);
                int medal = CalcRaceSeriesRewardValue(rewardMedal.medal, raceResultCode);
                param = JsonConvert.SerializeObject(new RewardMedal() { medal = medal });
            }


            // Both setters raise the clone's modified flag.
            newDocReward.RewardId = rewardId;
            newDocReward.Param = param;

            return newDocReward;
        }

        /// <summary>
        /// Returns second, third and fourth place in that order; the first-place reward is the base
        /// itself and is not in the list.
        /// </summary>
        public static List<DocReward> CreateRaceSeriesRewards(DocReward baseDocReward) {
            List<DocReward> docRewardList = new List<DocReward>() {
                CreateRaceSeriesReward(baseDocReward, RaceResultCode.SecondFinished),
                CreateRaceSeriesReward(baseDocReward, RaceResultCode.ThirdFinished),
                CreateRaceSeriesReward(baseDocReward, RaceResultCode.FourthFinished)
            };

            return docRewardList;
        }

    }

}
