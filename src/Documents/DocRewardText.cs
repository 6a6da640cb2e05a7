/*
 * Holds one reward's name and description in one language, keyed by RewardId and LanguageCode.
 * RewardId and RewardName read and write the inherited _Id and Name, and DataRewardText flattens
 * the text into a data row. CreateRaceSeriesRewardsText mirrors DocReward.CreateRaceSeriesRewards:
 * it clones each language's base text under the second-, third- and fourth-place IDs from
 * DocReward.CreateRaceSeriesRewardId.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {

    /// <summary>
    /// A text is identified by the pair of RewardId and LanguageCode, which CompareTo uses as its
    /// sort key.
    /// </summary>
    public class DocRewardText : DocBaseText, ICloneable, IComparable {

        /// <summary>
        /// 無効なデータを示す静的オブジェクト.
        /// </summary>
        public static DocRewardText INVALID = new DocRewardText();

        /// <summary>
        /// Both key parts are set to -1 on the INVALID text.
        /// </summary>
        static DocRewardText() {
            DocRewardText docRewardText = new DocRewardText();
            docRewardText.RewardId = -1;
            docRewardText.LanguageCode = (LanguageCode)(-1);
            INVALID = docRewardText;
        }

        [XmlIgnore()]
        public override int Id {
            get {
                return RewardId;
            }
        }

        /// <summary>
        /// Builds a new row on each read, with the language written as its int value.
        /// </summary>
        [XmlIgnore()]
        public DataRewardText DataRewardText {
            get {
                DataRewardText dataRewardText = new DataRewardText();

                dataRewardText.reward_id = RewardId;
                dataRewardText.language = (int)LanguageCode;
                dataRewardText.reward_name = RewardName;
                dataRewardText.description = Description;

                return dataRewardText;
            }
        }

        /// <summary>
        /// Unlike DocReward's setters, this setter writes _Id without touching a modified flag in
        /// this class.
        /// </summary>
        public int RewardId {
            get {
                return _Id;
            }
            set {
                _Id = value;
            }
        }

        public string RewardName {
            get {
                return Name;
            }
            set {
                Name = value;
            }
        }

        [XmlIgnore()]
        public bool IsValid {
            get {
                return Validator.isValidId(RewardId);
            }
        }

        /// <summary>
        /// Sorts by RewardId, then by LanguageCode for texts of the same reward; obj must be a
        /// DocRewardText.
        /// </summary>
        public int CompareTo(object obj) {
            DocRewardText docRewardText = obj as DocRewardText;
            int compareValue = RewardId.CompareTo(docRewardText.RewardId);
            if (compareValue == 0) {
                compareValue = LanguageCode.CompareTo(docRewardText.LanguageCode);
            }

            return compareValue;
        }

        public object Clone() {
            DocRewardText clone = new DocRewardText();

            return Copy(this, clone);
        }

        public DocRewardText Copy(DocRewardText DocRewardText) {
            return Copy(DocRewardText, this);
        }

        public static DocRewardText Copy(DocRewardText src, DocRewardText dst) {
            return Util.Copy<DocRewardText>(src, dst);
        }
        /// <summary>
        /// Prints e.g. "0012 : name" for a valid ID and dashes otherwise.
        /// </summary>
        public override string ToString() {
            if (IsValid) {
                return string.Format("{0:D4} : {1}", RewardId, RewardName);

            } else {
                return "--------";
            }
        }

        /// <summary>
        /// New texts are marked New.
        /// </summary>
        public static DocRewardText Create(int RewardId, LanguageCode languageCode) {
            DocRewardText newDocRewardText = new DocRewardText();

            newDocRewardText.DataStatusCode = DataStatusCode.New;
            newDocRewardText.RewardId = RewardId;
            newDocRewardText.LanguageCode = languageCode;

            return newDocRewardText;
        }

        /// <summary>
        /// ランキングレースの 2位以下の報酬説明文を生成.
        /// </summary>
        /// <param name="baseDocRewardText">基準.</param>
        /// <param name="raceResultCode">レース結果.</param>
        /// <returns></returns>
        private static DocRewardText CreateRaceSeriesRewardText(DocRewardText baseDocRewardText, RaceResultCode raceResultCode) {
            // パラメタ取得.
            int rewardId = DocReward.CreateRaceSeriesRewardId(raceResultCode, baseDocRewardText.Id);

            // Name and description are cloned unchanged, so each place's text starts with the base
            // wording.
            DocRewardText newDocRewardText = (baseDocRewardText.Clone() as DocRewardText);
            // Id equals RewardId, so e.g. base 1234 at SecondFinished becomes 100001234.
            newDocRewardText.RewardId = rewardId;

            return newDocRewardText;
        }

        /// <summary>
        /// ランキングの 2位以下の報酬説明文.
        /// </summary>
        /// <param name="DocRewardTextDictionary">言語ごとの基準.</param>
        /// <returns></returns>
        public static List<DocRewardText> CreateRaceSeriesRewardsText(Dictionary<LanguageCode, DocRewardText> DocRewardTextDictionary) {
            List<DocRewardText> docRewardTextList = new List<DocRewardText>();

            // Three texts are appended per language in place order, so two languages give six
            // entries.
            foreach (var pair in DocRewardTextDictionary) {
                DocRewardText baseDocRewardText = pair.Value;

                docRewardTextList.Add(CreateRaceSeriesRewardText(baseDocRewardText, RaceResultCode.SecondFinished));
                docRewardTextList.Add(CreateRaceSeriesRewardText(baseDocRewardText, RaceResultCode.ThirdFinished));
                docRewardTextList.Add(CreateRaceSeriesRewardText(baseDocRewardText, RaceResultCode.FourthFinished));
            }

            return docRewardTextList;
        }
    }
}
