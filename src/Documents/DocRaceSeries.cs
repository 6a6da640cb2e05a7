namespace Gallerex.MonsterDash.Documents
{
    using Gallerex.MonsterDash.Codes;
    using Gallerex.MonsterDash.Data;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // ==========================================================================================
    /// <summary>
    /// DocRaceSeries
    /// </summary>    
    public class DocRaceSeries
        :   Gallerex.Sdk.Documents.DocBase
        ,   ICloneable
#if true
        ,   IComparable
#endif
    {
        #region Member
        // ----------------------------------------------------------------------------------
        public const int MIN_STAMINA_COST = 0;
        public const int MAX_STAMINA_COST = int.MaxValue;
        public const float MIN_TARGET_TIME = 0;
        public const float MAX_TARGET_TIME = 9999.9f;

        public static DocRaceSeries INVALID;
        #endregion
        #region Member
        // ----------------------------------------------------------------------------------
        private int staminaCost;
        #endregion
        #region Accessor
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public override int Id { get { return RaceSeriesId; } }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public DataRaceSeries DataRaceSeries
        {
            get
            {
                DataRaceSeries dataRaceSeries = new DataRaceSeries
                {
                    race_series_id = this.RaceSeriesId
                ,   stage_id = this.StageId
                ,   key_race_series_id = this.KeyRaceSeriesId
                ,   round = this.Round
                ,   stamina_cost = this.StaminaCost
                ,   first_gold_trophy_reward_id = this.FirstGoldTrophyRewardId
                };
                return dataRaceSeries;
            }
        }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public List<DataRaceSeriesTrophyReward> DataRaceSeriesTrophyRewardList
        {
            get
            {
                List<DataRaceSeriesTrophyReward> dataRaceSeriesTrophyRewardList = new List<DataRaceSeriesTrophyReward>();
                foreach (RaceSeriesTrophyReward raceSeriesTrophyReward in RaceSeriesTrophyRewardList)
                {
                    DataRaceSeriesTrophyReward dataRaceSeriesTrophyReward = new DataRaceSeriesTrophyReward
                    {
                        race_series_id = this.RaceSeriesId
                    ,   race_series_trophy = (int)raceSeriesTrophyReward.RaceSeriesTrophyCode
                    ,   target_time = raceSeriesTrophyReward.TargetTime
                    ,   reward_box_id = raceSeriesTrophyReward.RewardBoxId
                    };
                    dataRaceSeriesTrophyRewardList.Add(dataRaceSeriesTrophyReward);
                }
                return dataRaceSeriesTrophyRewardList;
            }
        }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public List<DataRaceSeriesRankingReward> DataRaceSeriesRankingRewardList
        {
            get
            {
                List<DataRaceSeriesRankingReward> dataRaceSeriesRankingRewardList = new List<DataRaceSeriesRankingReward>();
                foreach (RaceSeriesRankingReward raceSeriesRankingReward in RaceSeriesRankingRewardList)
                {
                    DataRaceSeriesRankingReward dataRaceSeriesRankingReward = new DataRaceSeriesRankingReward
                    {
                        race_series_id = this.RaceSeriesId
                    ,   race_result = (int)raceSeriesRankingReward.RaceResultCode
                    ,   reward_box_id = raceSeriesRankingReward.RewardBoxId
                        // ../../MonsterDashTool/MonsterDashTool/Documents/DocReward.cs に定義されたルールに準じて、Gold報酬IDを自動で割り当てる
                    ,   gold_reward_id = DocReward.CreateRaceSeriesRewardId(raceSeriesRankingReward.RaceResultCode, this.TopGoldRewardId)
                        // ../../MonsterDashTool/MonsterDashTool/Documents/DocReward.cs に定義されたルールに準じて、Exp報酬IDを自動で割り当てる
                    ,   exp_reward_id = DocReward.CreateRaceSeriesRewardId(raceSeriesRankingReward.RaceResultCode, this.TopExpRewardId)
                    };
                    dataRaceSeriesRankingRewardList.Add(dataRaceSeriesRankingReward);
                }
                return dataRaceSeriesRankingRewardList;
            }
        }
        // ----------------------------------------------------------------------------------
        public int RaceSeriesId { get { return raceSeriesId; } set { raceSeriesId = value; modified = true; } }
        public int StageId { get { return stageId; } set { stageId = value; modified = true; } }
        public int KeyRaceSeriesId { get { return keyRaceSeriesId; } set { keyRaceSeriesId = value; modified = true; } }
        public int Round { get { return round; } set { round = value; modified = true; } }
        public int StaminaCost { get { return staminaCost; } set { staminaCost = value; modified = true; } }
        public int TopGoldRewardId { get { return topGoldRewardId; } set { topGoldRewardId = value; modified = true; } }
        public int TopExpRewardId { get { return topExpRewardId; } set { topExpRewardId = value; modified = true; } }
        public int FirstGoldTrophyRewardId { get { return firstGoldTrophyRewardId; } set { firstGoldTrophyRewardId = value; modified = true; } }
        public List<RaceSeriesTrophyReward> RaceSeriesTrophyRewardList { get { return raceSeriesTrophyRewardList; } set { raceSeriesTrophyRewardList = value; modified = true; } }
        public List<RaceSeriesRankingReward> RaceSeriesRankingRewardList { get { return raceSeriesRankingRewardList; } set { raceSeriesRankingRewardList = value; modified = true; } }
        public string Memo { get { return memo; } set { memo = value; modified = true; } }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(RaceSeriesId); } }
        #endregion
        #region Member
        // ----------------------------------------------------------------------------------
        private int raceSeriesId = -1;		//	[Primary]	PK（自動割当ではなく、設計時に仕様書/設計書に記載された値を入力する）
        private int stageId = -1;		//		FK（ステージ）
        private int keyRaceSeriesId = -1;		//		FK（キーレースシリーズ）
        private int round = -1;
        private int topGoldRewardId = -1;      //      int     ○   レースシリーズを制した際に入手できるGoldRewardの基準ID
        private int topExpRewardId = -1;       //      int     ○   レースシリーズを制した際に入手できるExpRewardの基準ID
        private int firstGoldTrophyRewardId = -1;
        /// <summary>
        /// レースシリーズ内レースのトロフィー報酬リスト
        /// </summary>
        private List<RaceSeriesTrophyReward> raceSeriesTrophyRewardList = new List<RaceSeriesTrophyReward>();
        /// <summary>
        /// レースシリーズ内レースの順位報酬リスト
        /// </summary>
        private List<RaceSeriesRankingReward> raceSeriesRankingRewardList = new List<RaceSeriesRankingReward>();
        /// <summary>
        /// メモ
        /// </summary>
        private string memo = "";
        #endregion
        #region Class
        // ----------------------------------------------------------------------------------
        [Serializable]
        public class RaceSeriesTrophyReward
        {
            public RaceSeriesTrophyCode RaceSeriesTrophyCode { get; set; }
            public float TargetTime { get; set; }
            public int RewardBoxId { get; set; }
        }
        // ----------------------------------------------------------------------------------
        [Serializable]
        public class RaceSeriesRankingReward
        {
            public RaceResultCode RaceResultCode { get; set; }
            public int RewardBoxId { get; set; }
        }
        #endregion
        // ==========================================================================================
        /// <summary>
        /// static初期化子
        /// </summary>
        static DocRaceSeries()
        {
            INVALID = new DocRaceSeries();
            DocRaceSeries race = new DocRaceSeries { RaceSeriesId = -1 };
            INVALID = race;
        }
        #region interface IComparable
        // ----------------------------------------------------------------------------------
        public int CompareTo(Object obj)
        {
            DocRaceSeries o = obj as DocRaceSeries;

            return RaceSeriesId.CompareTo(o.RaceSeriesId);
        }
        #endregion
        #region interface ICloneable
        // ----------------------------------------------------------------------------------
        public object Clone()
        {
            DocRaceSeries docRaceSeries = new DocRaceSeries();

            return DocRaceSeries.Copy(this, docRaceSeries);
        }
        // ----------------------------------------------------------------------------------
        public DocRaceSeries Copy(DocRaceSeries docRaceSeries)
        {
            return DocRaceSeries.Copy(docRaceSeries, this);
        }
        // ----------------------------------------------------------------------------------
        public static DocRaceSeries Copy(DocRaceSeries src, DocRaceSeries dst)
        {
            return Gallerex.Sdk.Util.Util.Copy(src, dst);
        }
        #endregion
        #region ToString
        // ----------------------------------------------------------------------------------
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4}", RaceSeriesId);
            }
            return "--------";
        }
        #endregion
        #region create
        // ----------------------------------------------------------------------------------
        public static DocRaceSeries Create(int raceSeriesId, PlayTypeCode playTypeCode)
        {
            List<RaceSeriesTrophyReward> raceSeriesTrophyRewardList = new List<RaceSeriesTrophyReward>();
            List<RaceSeriesRankingReward> raceSeriesRankingRewardList = new List<RaceSeriesRankingReward>();
            if (playTypeCode == PlayTypeCode.timeAttack)
            {
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Gold, RewardBoxId = -1, TargetTime = 0 });
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Silver, RewardBoxId = -1, TargetTime = 0 });
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Bronze, RewardBoxId = -1, TargetTime = 0 });

                raceSeriesRankingRewardList.Add(new RaceSeriesRankingReward { RaceResultCode = RaceResultCode.FirstFinished, RewardBoxId = -1 });
            }
            else if (playTypeCode == PlayTypeCode.race)
            {
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Gold, RewardBoxId = -1, TargetTime = 0 });
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Silver, RewardBoxId = -1, TargetTime = 0 });
                raceSeriesTrophyRewardList.Add(new RaceSeriesTrophyReward { RaceSeriesTrophyCode = RaceSeriesTrophyCode.Bronze, RewardBoxId = -1, TargetTime = 0 });

                raceSeriesRankingRewardList.Add(new RaceSeriesRankingReward { RaceResultCode = RaceResultCode.FirstFinished, RewardBoxId = -1 });
                raceSeriesRankingRewardList.Add(new RaceSeriesRankingReward { RaceResultCode = RaceResultCode.SecondFinished, RewardBoxId = -1 });
                raceSeriesRankingRewardList.Add(new RaceSeriesRankingReward { RaceResultCode = RaceResultCode.ThirdFinished, RewardBoxId = -1 });
                raceSeriesRankingRewardList.Add(new RaceSeriesRankingReward { RaceResultCode = RaceResultCode.FourthFinished, RewardBoxId = -1 });
            }
            DocRaceSeries raceSeries = new DocRaceSeries
            {
                DataStatusCode      = Gallerex.Sdk.Codes.DataStatusCode.New
            ,   RaceSeriesId        = raceSeriesId
            ,   RaceSeriesTrophyRewardList	= raceSeriesTrophyRewardList
            ,   RaceSeriesRankingRewardList = raceSeriesRankingRewardList
            };
            return raceSeries;
        }
        #endregion
    }
}
