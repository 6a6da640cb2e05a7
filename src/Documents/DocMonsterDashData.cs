/*
 * Acts as the root document for the game data, holding one public list per kind of record so that
 * XML serialization reads and writes them all. CreateNewDocument returns a document whose lists
 * all exist and are empty. Modified reports a change when the document's own base flag or any
 * record in any list is marked changed, and ResetModified clears every list and then the
 * document's own state. Adding a record kind therefore means adding its list property and covering
 * it in CreateNewDocument, Modified and ResetModified; any of the three that is skipped leaves
 * that list out of creation or change tracking.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// モンスターダッシュドキュメント
    /// </summary>
    public class DocMonsterDashData : DocTool // 以前ツールで作成したxml(Ver1.10まで)と整合性を保つため、DocTool継承のままにしておく
    {
        /// <summary>
        /// 新しいドキュメントを作る
        /// </summary>
        /// <returns></returns>
        public static DocMonsterDashData CreateNewDocument()
        {
            // Every list is created empty so records can be added straight away; a document made
            // with the plain constructor instead has all of these list properties null.
            DocMonsterDashData docMonsterDashData = new DocMonsterDashData
            {
				DocActionSkillList = new List<DocActionSkill>(),
                DocAiTableList = new List<DocAiTable>(),
				DocBannerList = new List<DocBanner>(),
				DocCampaignList = new List<DocCampaign>(),
				DocCheckPointList = new List<DocCheckPoint>(),
                DocCheckPointPieceList = new List<DocCheckPointPiece>(),
				DocCheckPointItemList = new List<DocCheckPointItem>(),
				DocCourseList = new List<DocCourse>(),
                DocEntryRuleList = new List<DocEntryRule>(),
                DocEvolutionBranchList = new List<DocEvolutionBranch>(),
                DocEvolutionGoodsList = new List<DocEvolutionGoods>(),
                DocEvolutionLineList = new List<DocEvolutionLine>(),
                DocExpTableList = new List<DocExpTable>(),
                DocExpTableLevelList = new List<DocExpTableLevel>(),
				DocGachaList = new List<DocGacha>(),
                DocGachaMonsterGroupList = new List<DocGachaMonsterGroup>(),
				DocGameBalanceList = new List<DocGameBalance>(),
                DocGameDesignList = new List<DocGameDesign>(),
				DocInviteFriendList = new List<DocInviteFriend>(),
				DocItemList = new List<DocItem>(),
				DocItemShopList = new List<DocItemShop>(),
				DocLandformList = new List<DocLandform>(),
				DocLeaderSkillList = new List<DocLeaderSkill>(),
				DocLoginBonusList = new List<DocLoginBonus>(),
				DocMailList = new List<DocMail>(),
				DocMarqueeList = new List<DocMarquee>(),
				DocMedalShopItemList = new List<DocMedalShopItem>(),
				DocMissionList = new List<DocMission>(),
                DocMonsterList = new List<DocMonster>(),
				DocRaceList = new List<DocRace>(),
                DocRaceDesignList = new List<DocRaceDesign>(),
                DocRaceRivalList = new List<DocRaceRival>(),
                DocRaceSeriesList = new List<DocRaceSeries>(),
                DocRewardList = new List<DocReward>(),
                DocRewardBoxList = new List<DocRewardBox>(),
				DocRivalList = new List<DocRival>(),
                DocRivalMonsterList = new List<DocRivalMonster>(),
                DocPassiveSkillList = new List<DocPassiveSkill>(),
                DocSerialCodeList = new List<DocSerialCode>(),
				DocStageList = new List<DocStage>(),
                DocUserSegmentList = new List<DocUserSegment>(),
                DocMultiPlayWinBonusRewardList = new List<DocMultiPlayWinBonusReward>(),
                DocMatchingDesignList = new List<DocMatchingDesign>(),
                DocMultiMatchDesignList = new List<DocMultiMatchDesign>(),
                DocSeasonList = new List<DocSeason>()
            };

			// The returned document still has its base-class state at defaults; only the lists are
			// set here.
			return docMonsterDashData;
		}

        /// <summary>
        /// DocActionSkillリスト
        /// </summary>
        public List<DocActionSkill> DocActionSkillList { get; set; }

        /// <summary>
        /// DocAiTableリスト
        /// </summary>
        public List<DocAiTable> DocAiTableList { get; set; }

        /// <summary>
        /// DocBannerリスト
        /// </summary>
        public List<DocBanner> DocBannerList { get; set; }

        /// <summary>
        /// DocCampaignリスト
        /// </summary>
        public List<DocCampaign> DocCampaignList { get; set; }

        /// <summary>
        /// DocCheckPointリスト
        /// </summary>
        public List<DocCheckPoint> DocCheckPointList { get; set; }

        /// <summary>
        /// DocCheckPointPieceリスト
        /// </summary>
        public List<DocCheckPointPiece> DocCheckPointPieceList { get; set; }

        /// <summary>
        /// DocCheckPointItemリスト
        /// </summary>
        public List<DocCheckPointItem> DocCheckPointItemList { get; set; }

        /// <summary>
        /// DocCourseリスト
        /// </summary>
        public List<DocCourse> DocCourseList { get; set; }

        /// <summary>
        /// DocEntryRuleリスト
        /// </summary>
        public List<DocEntryRule> DocEntryRuleList { get; set; }

        /// <summary>
        /// DocEvolutionBranchリスト
        /// </summary>
        public List<DocEvolutionBranch> DocEvolutionBranchList { get; set; }

        /// <summary>
        /// DocEvolutionGoods取得/設定
        /// </summary>
        public List<DocEvolutionGoods> DocEvolutionGoodsList { get; set; }

        /// <summary>
        /// DocEvolutionLine取得/設定
        /// </summary>
        public List<DocEvolutionLine> DocEvolutionLineList { get; set; }

        /// <summary>
        /// DocExpTable取得/設定
        /// </summary>
        public List<DocExpTable> DocExpTableList { get; set; }

        /// <summary>
        /// DocExpTableLevel取得/設定
        /// </summary>
        public List<DocExpTableLevel> DocExpTableLevelList { get; set; }

        /// <summary>
        /// DocGachaリスト
        /// </summary>
        public List<DocGacha> DocGachaList { get; set; }

        /// <summary>
        /// DocGachaMonsterGroupList
        /// </summary>
        public List<DocGachaMonsterGroup> DocGachaMonsterGroupList { get; set; }

        /// <summary>
        /// DocGameBalanceリスト
        /// </summary>
        public List<DocGameBalance> DocGameBalanceList { get; set; }

        /// <summary>
        /// DocGameDesignリスト
        /// </summary>
        public List<DocGameDesign> DocGameDesignList { get; set; }

        /// <summary>
        /// DocInviteFriendリスト
        /// </summary>
        public List<DocInviteFriend> DocInviteFriendList { get; set; }

        /// <summary>
        /// DocItemリスト
        /// </summary>
        public List<DocItem> DocItemList { get; set; }

        /// <summary>
        /// DocItemShopリスト
        /// </summary>
        public List<DocItemShop> DocItemShopList { get; set; }

        /// <summary>
        /// DocLandformリスト
        /// </summary>
        public List<DocLandform> DocLandformList { get; set; }

        /// <summary>
        /// DocLeaderSkillリスト
        /// </summary>
        public List<DocLeaderSkill> DocLeaderSkillList { get; set; }

        /// <summary>
        /// DocLoginBonusリスト
        /// </summary>
        public List<DocLoginBonus> DocLoginBonusList { get; set; }

        /// <summary>
        /// DocMailリスト
        /// </summary>
        public List<DocMail> DocMailList { get; set; }

        /// <summary>
        /// DocMarqueeリスト
        /// </summary>
        public List<DocMarquee> DocMarqueeList { get; set; }

        /// <summary>
        /// DocMedalShopItemリスト
        /// </summary>
        public List<DocMedalShopItem> DocMedalShopItemList { get; set; }

        /// <summary>
        /// DocMissionリスト
        /// </summary>
        public List<DocMission> DocMissionList { get; set; }

        /// <summary>
        /// DocMonsterリスト
        /// </summary>
        public List<DocMonster> DocMonsterList { get; set; }

        /// <summary>
        /// DocPassiveSkillリスト
        /// </summary>
        public List<DocPassiveSkill> DocPassiveSkillList { get; set; }

        /// <summary>
        /// DocRaceリスト
        /// </summary>
        public List<DocRace> DocRaceList { get; set; }

        /// <summary>
        /// DocRaceDesignリスト
        /// </summary>
        public List<DocRaceDesign> DocRaceDesignList { get; set; }

        /// <summary>
        /// DocRaceRivalリスト
        /// </summary>
        public List<DocRaceRival> DocRaceRivalList { get; set; }

        /// <summary>
        /// DocRaceSeriesリスト
        /// </summary>
        public List<DocRaceSeries> DocRaceSeriesList { get; set; }

        /// <summary>
        /// DocRewardリスト
        /// </summary>
        public List<DocReward> DocRewardList { get; set; }

        /// <summary>
        /// DocRewardBoxリスト
        /// </summary>
        public List<DocRewardBox> DocRewardBoxList { get; set; }

        /// <summary>
        /// DocRivalリスト
        /// </summary>
        public List<DocRival> DocRivalList { get; set; }

        /// <summary>
        /// DocRivalMonsterリスト
        /// </summary>
        public List<DocRivalMonster> DocRivalMonsterList { get; set; }

        /// <summary>
        /// DocSerialCodeリスト
        /// </summary>
        public List<DocSerialCode> DocSerialCodeList { get; set; }

        /// <summary>
        /// DocStageリスト
        /// </summary>
        public List<DocStage> DocStageList { get; set; }

        /// <summary>
        /// DocUserSegmentリスト
        /// </summary>
        public List<DocUserSegment> DocUserSegmentList { get; set; }

        /// <summary>
        /// DocMultiPlayWinBonusRewardリスト
        /// </summary>
        public List<DocMultiPlayWinBonusReward> DocMultiPlayWinBonusRewardList { get; set; }

        /// <summary>
        /// DocMatchingDesignリスト
        /// </summary>
        public List<DocMatchingDesign> DocMatchingDesignList { get; set; }

        /// <summary>
        /// DocMultiMatchDesignリスト
        /// </summary>
        public List<DocMultiMatchDesign> DocMultiMatchDesignList { get; set; }

        /// <summary>
        /// DocSeasonリスト
        /// </summary>
        public List<DocSeason> DocSeasonList { get; set; }

		/// <summary>
		/// リスト取得
		/// 使用しない
		/// </summary>
		/// <param name="type">型</param>
		/// <returns>null</returns>
		public override List<Object> GetDataList(Type type)
		{
			// Returns null whatever type is asked for, so no record list is reached through this
			// method; records are read through the typed list properties instead.
			return null;
		}

        /// <summary>
        /// 編集済みかどうか
        /// </summary>
        [XmlIgnore]
        public override bool Modified
        {
            // Combines the document's own base flag with a per-list check made by the base
            // GetModified helper on each of the 45 lists.
            get
            {
                // The OR chain short-circuits, so checking stops at the first source that reports
                // a change. Example: if only one DocMonster record changed, every earlier list is
                // scanned without a hit, DocMonsterList returns true, and the lists after it are
                // not examined.
                if (base.Modified ||
                    base.GetModified<DocActionSkill>(DocActionSkillList) ||
                    base.GetModified<DocAiTable>(DocAiTableList) ||
					base.GetModified<DocBanner>(DocBannerList) ||
					base.GetModified<DocCampaign>(DocCampaignList) ||
					base.GetModified<DocCheckPoint>(DocCheckPointList) ||
                    base.GetModified<DocCheckPointPiece>(DocCheckPointPieceList) ||
					base.GetModified<DocCheckPointItem>(DocCheckPointItemList) ||
					base.GetModified<DocCourse>(DocCourseList) ||
                    base.GetModified<DocEntryRule>(DocEntryRuleList) ||
                    base.GetModified<DocEvolutionBranch>(DocEvolutionBranchList) ||
                    base.GetModified<DocEvolutionGoods>(DocEvolutionGoodsList) ||
                    base.GetModified<DocEvolutionLine>(DocEvolutionLineList) ||
                    base.GetModified<DocExpTable>(DocExpTableList) ||
                    base.GetModified<DocExpTableLevel>(DocExpTableLevelList) ||
					base.GetModified<DocGacha>(DocGachaList) ||
                    base.GetModified<DocGachaMonsterGroup>(DocGachaMonsterGroupList) ||
					base.GetModified<DocGameBalance>(DocGameBalanceList) ||
                    base.GetModified<DocGameDesign>(DocGameDesignList) ||
					base.GetModified<DocInviteFriend>(DocInviteFriendList) ||
					base.GetModified<DocItem>(DocItemList) ||
					base.GetModified<DocItemShop>(DocItemShopList) ||
					base.GetModified<DocLandform>(DocLandformList) ||
					base.GetModified<DocLeaderSkill>(DocLeaderSkillList) ||
					base.GetModified<DocLoginBonus>(DocLoginBonusList) ||
					base.GetModified<DocMail>(DocMailList) ||
					base.GetModified<DocMarquee>(DocMarqueeList) ||
					base.GetModified<DocMedalShopItem>(DocMedalShopItemList) ||
					base.GetModified<DocMission>(DocMissionList) ||
                    base.GetModified<DocMonster>(DocMonsterList) ||
					base.GetModified<DocPassiveSkill>(DocPassiveSkillList) ||
					base.GetModified<DocRace>(DocRaceList) ||
                    base.GetModified<DocRaceDesign>(DocRaceDesignList) ||
                    base.GetModified<DocRaceRival>(DocRaceRivalList) ||
                    base.GetModified<DocRaceSeries>(DocRaceSeriesList) ||
                    base.GetModified<DocReward>(DocRewardList) ||
                    base.GetModified<DocRewardBox>(DocRewardBoxList) ||
					base.GetModified<DocRival>(DocRivalList) ||
                    base.GetModified<DocRivalMonster>(DocRivalMonsterList) ||
                    base.GetModified<DocSerialCode>(DocSerialCodeList) ||
					base.GetModified<DocStage>(DocStageList) ||
                    base.GetModified<DocUserSegment>(DocUserSegmentList) ||
                    base.GetModified<DocMultiPlayWinBonusReward>(DocMultiPlayWinBonusRewardList) ||
                    base.GetModified<DocMatchingDesign>(DocMatchingDesignList) ||
                    base.GetModified<DocMultiMatchDesign>(DocMultiMatchDesignList) ||
                    base.GetModified<DocSeason>(DocSeasonList)
                    )
                {
                    // Reached as soon as any one term of the chain above is true.
                    return true;
                }

                // Reached only when the base flag and every list report no change.
                return false;
            }
        }

		/// <summary>
		/// 編集済み情報をリセット
		/// </summary>
		public override void ResetModified()
		{
			// Each list is passed to the base ResetModified helper, one call per list; all 45
			// lists checked by Modified are covered here.
			base.ResetModified<DocActionSkill>(DocActionSkillList);
			base.ResetModified<DocAiTable>(DocAiTableList);
            base.ResetModified<DocBanner>(DocBannerList);
            base.ResetModified<DocCampaign>(DocCampaignList);
            base.ResetModified<DocCheckPoint>(DocCheckPointList);
            base.ResetModified<DocCheckPointPiece>(DocCheckPointPieceList);
            base.ResetModified<DocCheckPointItem>(DocCheckPointItemList);
            base.ResetModified<DocCourse>(DocCourseList);
            base.ResetModified<DocEntryRule>(DocEntryRuleList);
			// Evolution lines are reset before goods and branches here, a different order from
			// Modified and CreateNewDocument; each list is still reset exactly once.
			base.ResetModified<DocEvolutionLine>(DocEvolutionLineList);
			base.ResetModified<DocEvolutionGoods>(DocEvolutionGoodsList);
			base.ResetModified<DocEvolutionBranch>(DocEvolutionBranchList);
			base.ResetModified<DocExpTable>(DocExpTableList);
			base.ResetModified<DocExpTableLevel>(DocExpTableLevelList);
            base.ResetModified<DocGacha>(DocGachaList);
			base.ResetModified<DocGachaMonsterGroup>(DocGachaMonsterGroupList);
			base.ResetModified<DocGameBalance>(DocGameBalanceList);
            base.ResetModified<DocGameDesign>(DocGameDesignList);
            base.ResetModified<DocInviteFriend>(DocInviteFriendList);
            base.ResetModified<DocItem>(DocItemList);
			base.ResetModified<DocItemShop>(DocItemShopList);
			base.ResetModified<DocLandform>(DocLandformList);
			base.ResetModified<DocLeaderSkill>(DocLeaderSkillList);
			base.ResetModified<DocLoginBonus>(DocLoginBonusList);
			base.ResetModified<DocMail>(DocMailList);
			base.ResetModified<DocMarquee>(DocMarqueeList);
            base.ResetModified<DocMedalShopItem>(DocMedalShopItemList);
            base.ResetModified<DocMission>(DocMissionList);
            base.ResetModified<DocMonster>(DocMonsterList);
			// Passive skills are reset between monsters and races, the same place they take in
			// Modified but not in CreateNewDocument.
			base.ResetModified<DocPassiveSkill>(DocPassiveSkillList);
			base.ResetModified<DocRace>(DocRaceList);
			base.ResetModified<DocRaceDesign>(DocRaceDesignList);
            base.ResetModified<DocRaceRival>(DocRaceRivalList);
            base.ResetModified<DocRaceSeries>(DocRaceSeriesList);
            base.ResetModified<DocReward>(DocRewardList);
            base.ResetModified<DocRewardBox>(DocRewardBoxList);
			base.ResetModified<DocRival>(DocRivalList);
            base.ResetModified<DocRivalMonster>(DocRivalMonsterList);
			base.ResetModified<DocSerialCode>(DocSerialCodeList);
			base.ResetModified<DocStage>(DocStageList);
            base.ResetModified<DocUserSegment>(DocUserSegmentList);
            base.ResetModified<DocMultiPlayWinBonusReward>(DocMultiPlayWinBonusRewardList);
            base.ResetModified<DocMatchingDesign>(DocMatchingDesignList);
            base.ResetModified<DocMultiMatchDesign>(DocMultiMatchDesignList);
            // The season list is the last one, and the last record list covered in
            // CreateNewDocument and Modified too.
            base.ResetModified<DocSeason>(DocSeasonList);
            // The document-level reset runs after all the record lists; together these calls cover
            // every term that Modified checks.
            base.ResetModified();
        }
    }
}
