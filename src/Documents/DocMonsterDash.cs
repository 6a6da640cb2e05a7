/*
 * Holds the whole editable game data set in memory: one list of wrapper entities per data kind,
 * plus the list of languages the entities carry text for. A document starts in one of two ways.
 * CreateNewDocument seeds five single-record design and balance entities; Load reads one data XML
 * file and its sibling per-language text XML files and rebuilds the lists through SetupEntity. The
 * CreateNew* methods build a new entity with an id chosen from the current list, and the caller
 * then adds it. GetDataList turns the BaseData-status entities of one kind into flat export rows
 * for a requested row type, while Save splits the lists back into one data file and one text file
 * per language. Modified, ResetModified and AddLanguage each walk the entity lists to read change
 * flags, clear them, or copy one language's texts to a new language.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMonsterDash : DocTool
    {
		/// <summary>
		/// Number of bits in the array GetEmptyId allocates, so entity ids handled there must lie
		/// in the range 0 to EmptyIdLimit - 1. At 1,000,000,000 bits this is about 125,000,000
		/// bytes for each call.
		/// </summary>
		private const int EmptyIdLimit = 1000000000;

		/// <summary>
		/// Builds a document whose only language is ToolDataContainer.LanguageCode and whose entity
		/// lists all start empty. It then seeds the game balance, game design, race design,
		/// matching design and multi-match design lists with one entity each, using fixed id
		/// constants. Those five are set to BaseData so GetDataList exports them from the start;
		/// every other kind begins with no records.
		/// </summary>
		public static DocMonsterDash CreateNewDocument()
		{
			DocMonsterDash docMonsterDash = new DocMonsterDash();
			// This list is passed to each Create call below as the set of languages for the new
			// entity, and at this point it holds just the tool's current language.
			docMonsterDash.LanguageCodeList = new List<LanguageCode>() { ToolDataContainer.LanguageCode };
			// Each list must be non-null before use. Modified calls Find on every list, and
			// ResetModified, GetDataList and Save iterate them without null checks, so a list left
			// unset here would throw on first access.
			docMonsterDash.DocActionSkillEntityList = new List<DocActionSkillEntity>();
			docMonsterDash.DocAiTableEntityList = new List<DocAiTableEntity>();
			docMonsterDash.DocBannerEntityList = new List<DocBannerEntity>();
			docMonsterDash.DocCampaignEntityList = new List<DocCampaignEntity>();
			docMonsterDash.DocCheckPointEntityList = new List<DocCheckPointEntity>();
			docMonsterDash.DocCheckPointItemEntityList = new List<DocCheckPointItemEntity>();
			docMonsterDash.DocCourseEntityList = new List<DocCourseEntity>();
			docMonsterDash.DocEntryRuleEntityList = new List<DocEntryRuleEntity>();
			docMonsterDash.DocEvolutionBranchEntityList = new List<DocEvolutionBranchEntity>();
			docMonsterDash.DocEvolutionGoodsEntityList = new List<DocEvolutionGoodsEntity>();
			docMonsterDash.DocEvolutionLineEntityList = new List<DocEvolutionLineEntity>();
			docMonsterDash.DocExpTableEntityList = new List<DocExpTableEntity>();
			docMonsterDash.DocGachaEntityList = new List<DocGachaEntity>();
			docMonsterDash.DocGameBalanceEntityList = new List<DocGameBalanceEntity>();
			docMonsterDash.DocGameDesignEntityList = new List<DocGameDesignEntity>();
			docMonsterDash.DocInviteFriendEntityList = new List<DocInviteFriendEntity>();
			docMonsterDash.DocItemEntityList = new List<DocItemEntity>();
			docMonsterDash.DocItemShopEntityList = new List<DocItemShopEntity>();
			docMonsterDash.DocLandformEntityList = new List<DocLandformEntity>();
			docMonsterDash.DocLeaderSkillEntityList = new List<DocLeaderSkillEntity>();
			docMonsterDash.DocLoginBonusEntityList = new List<DocLoginBonusEntity>();
			docMonsterDash.DocMailEntityList = new List<DocMailEntity>();
			docMonsterDash.DocMarqueeEntityList = new List<DocMarqueeEntity>();
			docMonsterDash.DocMedalShopItemEntityList = new List<DocMedalShopItemEntity>();
			docMonsterDash.DocMissionEntityList = new List<DocMissionEntity>();
			docMonsterDash.DocMonsterEntityList = new List<DocMonsterEntity>();
			docMonsterDash.DocRaceEntityList = new List<DocRaceEntity>();
			docMonsterDash.DocRaceDesignEntityList = new List<DocRaceDesignEntity>();
			docMonsterDash.DocRaceSeriesEntityList = new List<DocRaceSeriesEntity>();
			docMonsterDash.DocRewardEntityList = new List<DocRewardEntity>();
			docMonsterDash.DocRewardBoxEntityList = new List<DocRewardBoxEntity>();
			docMonsterDash.DocRivalEntityList = new List<DocRivalEntity>();
			docMonsterDash.DocPassiveSkillEntityList = new List<DocPassiveSkillEntity>();
			docMonsterDash.DocSerialCodeEntityList = new List<DocSerialCodeEntity>();
			docMonsterDash.DocStageEntityList = new List<DocStageEntity>();
			docMonsterDash.DocUserSegmentEntityList = new List<DocUserSegmentEntity>();
			docMonsterDash.DocMultiPlayWinBonusRewardEntityList = new List<DocMultiPlayWinBonusRewardEntity>();
			docMonsterDash.DocMatchingDesignEntityList = new List<DocMatchingDesignEntity>();
			docMonsterDash.DocMultiMatchDesignEntityList = new List<DocMultiMatchDesignEntity>();
			docMonsterDash.DocSeasonEntityList = new List<DocSeasonEntity>();
			{
				// The id comes from a constant rather than GetEmptyId, so this record has a known
				// id from the moment the document exists.
				DocGameBalanceEntity docGameBalanceEntity = DocGameBalanceEntity.Create(DocGameBalance.GAME_BALANCE_ID, docMonsterDash.LanguageCodeList);
				// BaseData is the status every Get*DataList filter tests for. Without this line
				// the seeded record would exist in the editor but be skipped on export.
				docGameBalanceEntity.DataStatusCode = DataStatusCode.BaseData;
				docMonsterDash.DocGameBalanceEntityList.Add(docGameBalanceEntity);
			}
			{
				// Seeded the same way as the game balance record, under
				// DocGameDesign.DEFAULT_GAME_DESIGN_ID.
				DocGameDesignEntity docGameDesignEntity = DocGameDesignEntity.Create(DocGameDesign.DEFAULT_GAME_DESIGN_ID, docMonsterDash.LanguageCodeList);
				docGameDesignEntity.DataStatusCode = DataStatusCode.BaseData;
				docMonsterDash.DocGameDesignEntityList.Add(docGameDesignEntity);
			}
			{
				DocRaceDesignEntity docRaceDesignEntity = DocRaceDesignEntity.Create(DocRaceDesign.RACE_DESIGN_ID, docMonsterDash.LanguageCodeList);
				docRaceDesignEntity.DataStatusCode = DataStatusCode.BaseData;
				docMonsterDash.DocRaceDesignEntityList.Add(docRaceDesignEntity);
			}
			{
				DocMatchingDesignEntity docMatchingDesignEntity = DocMatchingDesignEntity.Create(DocMatchingDesign.MATCHING_DESIGN_ID, docMonsterDash.LanguageCodeList);
				docMatchingDesignEntity.DataStatusCode = DataStatusCode.BaseData;
				docMonsterDash.DocMatchingDesignEntityList.Add(docMatchingDesignEntity);
			}
			{
				DocMultiMatchDesignEntity docMultiMatchDesignEntity = DocMultiMatchDesignEntity.Create(DocMultiMatchDesign.MULTI_MATCH_DESIGN_ID, docMonsterDash.LanguageCodeList);
				docMultiMatchDesignEntity.DataStatusCode = DataStatusCode.BaseData;
				docMonsterDash.DocMultiMatchDesignEntityList.Add(docMultiMatchDesignEntity);
			}
			// The returned document has no file behind it yet; Save gives it one.
			return docMonsterDash;
		}

        /// <summary>
        /// Static slot for one shared document. Neither Load nor CreateNewDocument assigns it, so
        /// whatever code creates the document decides what it holds.
        /// </summary>
        public static DocMonsterDash Instance { get; set; }
        /// <summary>
        /// Languages the document holds text for. Save writes one text file per entry, and the
        /// Update*Text methods look up each entity's text dictionary with every entry, so each
        /// text-bearing entity needs a text for each code listed here. The entity lists below are
        /// all XmlIgnore, so serializing this object writes none of them; Save copies their wrapped
        /// objects into DocMonsterDashData and DocMonsterDashText instead. The private setters mean
        /// only CreateNewDocument, Load and SetupEntity replace a list; other code changes the
        /// contents in place.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<LanguageCode> LanguageCodeList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocActionSkillEntity> DocActionSkillEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocAiTableEntity> DocAiTableEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocBannerEntity> DocBannerEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocCampaignEntity> DocCampaignEntityList { get; private set; }
        /// <summary>
        /// Checkpoint entities have no text dictionary in this class. Their pieces are saved as a
        /// separate flat list and handed back to DocCheckPointEntity.SetupEntity on load.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocCheckPointEntity> DocCheckPointEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocCheckPointItemEntity> DocCheckPointItemEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocCourseEntity> DocCourseEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocEntryRuleEntity> DocEntryRuleEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocEvolutionBranchEntity> DocEvolutionBranchEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocEvolutionGoodsEntity> DocEvolutionGoodsEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocEvolutionLineEntity> DocEvolutionLineEntityList { get; private set; }
        /// <summary>
        /// Exp table entities also have no text here; their level rows are saved as a flat list
        /// next to the table list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocExpTableEntity> DocExpTableEntityList { get; private set; }
        /// <summary>
        /// Each gacha entity owns a monster group list that is saved flat, with the others group
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocGachaEntity> DocGachaEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocGameBalanceEntity> DocGameBalanceEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocGameDesignEntity> DocGameDesignEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocInviteFriendEntity> DocInviteFriendEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocItemEntity> DocItemEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocItemShopEntity> DocItemShopEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocLandformEntity> DocLandformEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocLeaderSkillEntity> DocLeaderSkillEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocLoginBonusEntity> DocLoginBonusEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMailEntity> DocMailEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMarqueeEntity> DocMarqueeEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMedalShopItemEntity> DocMedalShopItemEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMissionEntity> DocMissionEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMonsterEntity> DocMonsterEntityList { get; private set; }
        /// <summary>
        /// Race entities carry their rivals in DocRaceRivalList on the entity rather than on
        /// DocRace, and those rivals are saved as a flat list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRaceEntity> DocRaceEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRaceDesignEntity> DocRaceDesignEntityList { get; private set; }
        /// <summary>
        /// Race series supply TopGoldRewardId and TopExpRewardId, which GetRewardDataList expands
        /// into extra reward rows.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRaceSeriesEntity> DocRaceSeriesEntityList { get; private set; }
        /// <summary>
        /// Reward entities are exported directly and are also the lookup source for the rewards
        /// derived from race series.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRewardEntity> DocRewardEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRewardBoxEntity> DocRewardBoxEntityList { get; private set; }
        /// <summary>
        /// Rival entities carry their monsters in DocRivalMonsterList on the entity, and those
        /// monsters are saved as a flat list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocRivalEntity> DocRivalEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocPassiveSkillEntity> DocPassiveSkillEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocSerialCodeEntity> DocSerialCodeEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocStageEntity> DocStageEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocUserSegmentEntity> DocUserSegmentEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMultiPlayWinBonusRewardEntity> DocMultiPlayWinBonusRewardEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMatchingDesignEntity> DocMatchingDesignEntityList { get; private set; }
        [System.Xml.Serialization.XmlIgnore]
        public List<DocMultiMatchDesignEntity> DocMultiMatchDesignEntityList { get; private set; }
        /// <summary>
        /// Season ids come from GetNextId rather than GetEmptyId, so they only grow.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DocSeasonEntity> DocSeasonEntityList { get; private set; }

		/// <summary>
		/// Returns the lowest non-negative id that no entity in the list uses. It sets one bit per
		/// used id and then scans from 0 for the first clear bit. For ids {0, 1, 3} the result is
		/// 2, and for an empty list it is 0. Gaps left by deleted entities are filled before any id
		/// above the current maximum.
		/// </summary>
		private int GetEmptyId<T>(List<T> list) where T : DocBase
        {
            // The array is allocated in full on every call, whatever the list size. An entity id
            // that is negative, or EmptyIdLimit or larger, makes BitArray.Set throw
            // ArgumentOutOfRangeException.
            BitArray emptyIdBitArray = new BitArray(EmptyIdLimit);
            foreach (T t in list)
            {
				// Two entities with the same id just set the same bit twice, so duplicates do not
				// change the result.
				emptyIdBitArray.Set(t.Id, true);
            }
            // The scan ends at the first clear bit, so its length is the number of consecutive
            // used ids starting at 0. For ids {0, 1, 2, 7} it stops at i = 3.
            for (int i = 0; i < emptyIdBitArray.Length; ++i)
            {
                if (!emptyIdBitArray.Get(i))
                {
                    return i;
                }
            }
            // Reached only when all EmptyIdLimit ids are taken; callers pass -1 on to Create
            // unchanged.
            return -1;
        }

        /// <summary>
        /// Returns one more than the largest id in the list and ignores gaps, so ids {1, 4} give 5
        /// and a freed id below the maximum is never reused.
        /// </summary>
        private int GetNextId<T>(List<T> list) where T : DocBase
        {
            // Starting at -1 makes an empty list return 0.
            int lastId = -1;
            foreach (T t in list)
            {
                DocBase docBase = t;
                if (lastId < docBase.Id)
                {
                    lastId = docBase.Id;
                }
            }
            // For ids {2, 9, 5} the loop leaves lastId at 9 and the result is 10.
            return lastId + 1;
        }

        /// <summary>
        /// Like the other CreateNew* methods, this only builds an entity with a free id and does
        /// not add it to DocActionSkillEntityList. Until the caller adds it, a second call scans
        /// the same list and returns an entity with the same id.
        /// </summary>
        public DocActionSkillEntity CreateNewDocActionSkillEntity()
        {
            // GetEmptyId throws if an existing action skill id lies outside 0 to EmptyIdLimit - 1;
            // when no id is free, -1 reaches Create unchanged.
            int id = GetEmptyId(DocActionSkillEntityList);
            DocActionSkillEntity docActionSkillEntity = DocActionSkillEntity.Create(id, LanguageCodeList);
            return docActionSkillEntity;
        }

        public DocAiTableEntity CreateNewDocAiTableEntity()
        {
            int id = GetEmptyId(DocAiTableEntityList);
            DocAiTableEntity docAiTableEntity = DocAiTableEntity.Create(id, LanguageCodeList);
            return docAiTableEntity;
        }

        /// <summary>
        /// Same id rule as the other kinds; the banner's item list starts however
        /// DocBannerEntity.Create sets it up.
        /// </summary>
        public DocBannerEntity CreateNewDocBannerEntity()
        {
            int id = GetEmptyId(DocBannerEntityList);
            DocBannerEntity docBannerEntity = DocBannerEntity.Create(id, LanguageCodeList);
            return docBannerEntity;
        }

        public DocCampaignEntity CreateNewDocCampaignEntity()
        {
            int id = GetEmptyId(DocCampaignEntityList);
            DocCampaignEntity docCampaignEntity = DocCampaignEntity.Create(id, LanguageCodeList);
            return docCampaignEntity;
        }

		/// <summary>
		/// DocCheckPointEntity.Create takes only the id, with no language list; checkpoints are one
		/// of the kinds that AddLanguage and the text writers do not visit.
		/// </summary>
		public DocCheckPointEntity CreateNewDocCheckPointEntity()
		{
            int id = GetEmptyId(DocCheckPointEntityList);
            DocCheckPointEntity docCheckPointEntity = DocCheckPointEntity.Create(id);
            return docCheckPointEntity;
        }

		public DocCheckPointItemEntity CreateNewDocCheckPointItemEntity()
		{
            int id = GetEmptyId(DocCheckPointItemEntityList);
            DocCheckPointItemEntity docCheckPointItemEntity = DocCheckPointItemEntity.Create(id, LanguageCodeList);
            return docCheckPointItemEntity;
        }
		
		/// <summary>
		/// A regular course takes the lowest free id across all course entities, debug ones
		/// included. It can land in the debug range only if every id below that range is already
		/// used.
		/// </summary>
		public DocCourseEntity CreateNewDocCourseEntity()
		{
            int id = GetEmptyId(DocCourseEntityList);
            DocCourseEntity docCourseEntity = DocCourseEntity.Create(id, LanguageCodeList);
            return docCourseEntity;
        }

        /// <summary>
        /// 空いているデバッグコースIDを取得
        /// </summary>
        private int GetEmptyDebugCourseId(List<DocCourseEntity> docCourseEntityList)
        {
            // Slot i stands for course id DocCourse.START_DEBUG_COURSE_ID + i, giving 10000 debug
            // ids. With debug courses at START + 0 and START + 1 the method returns START + 2, and
            // with none it returns START.
            BitArray emptyIdBitArray = new BitArray(10000);
            foreach (DocCourseEntity docCourseEntity in docCourseEntityList)
            {
                DocCourse docCourse = docCourseEntity.DocCourse;
                // Only courses with IsDebugCourse set are marked. A debug course whose id is below
                // START_DEBUG_COURSE_ID, or 10000 or more above it, makes BitArray.Set throw.
                if (docCourse.IsDebugCourse)
                {
                    // デバッグコースIDならフラグON
                    emptyIdBitArray.Set(docCourseEntity.Id - DocCourse.START_DEBUG_COURSE_ID, true);
                }
            }
            for (int i = 0; i < emptyIdBitArray.Length; ++i)
            {
                if (!emptyIdBitArray.Get(i))
                {
                    // フラグOFFなら使用可能なデバッグIDとしてリターン
                    return (DocCourse.START_DEBUG_COURSE_ID + i);
                }
            }
            // Means all 10000 debug slots are used; CreateNewDebugDocCourseEntity passes -1 to
            // Create as the id.
            return -1;
        }

        /// <summary>
        /// Same contract as CreateNewDocCourseEntity except that the id is taken from the debug
        /// range, and the entity is not yet in DocCourseEntityList when it is returned.
        /// </summary>
        public DocCourseEntity CreateNewDebugDocCourseEntity()
        {
            int id = GetEmptyDebugCourseId (DocCourseEntityList); 
            DocCourseEntity docCourseEntity = DocCourseEntity.Create(id, LanguageCodeList);
            return docCourseEntity;
        }

		public DocEntryRuleEntity CreateNewDocEntryRuleEntity()
		{
            int id = GetEmptyId(DocEntryRuleEntityList);
            DocEntryRuleEntity docEntryRuleEntity = DocEntryRuleEntity.Create(id, LanguageCodeList);
            return docEntryRuleEntity;
        }
		
		/// <summary>
		/// Branch ids are allocated per evolution line. headId is the id CreateEvolutionBranchId
		/// gives for index 0 of the line, and slot i stands for headId + i. With branches at headId
		/// and headId + 1 on the line the result is headId + 2, and an empty line gives headId.
		/// </summary>
		private int GetEmptyEvolutionBranchId(int evolutionLineId, List<DocEvolutionBranchEntity> docEvolutionBranchEntityList)
		{
            // The same helper builds the id for index 0, so the ids handed out follow the
            // numbering CreateEvolutionBranchId uses for the line.
            int headId = DocEvolutionBranch.CreateEvolutionBranchId(evolutionLineId, 0);
            BitArray emptyIdBitArray = new BitArray(10000);
            foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in docEvolutionBranchEntityList)
            {
                // Branches of other lines are ignored, so they never block an id on this line even
                // if their raw ids fall nearby.
                if (docEvolutionBranchEntity.DocEvolutionBranch.EvolutionLineId == evolutionLineId)
                {
                    DocEvolutionBranch docEvolutionBranch = docEvolutionBranchEntity.DocEvolutionBranch;
                    // A branch on this line whose EvolutionBranchId is below headId, or 10000 or
                    // more above it, makes BitArray.Set throw.
                    emptyIdBitArray.Set(docEvolutionBranch.EvolutionBranchId - headId, true);
                }
            }
            for (int i = 0; i < emptyIdBitArray.Length; ++i)
            {
                if (!emptyIdBitArray.Get(i))
                {
                    return (headId + i);
                }
            }
            // Returned when all 10000 offsets of the line are taken.
            return -1;
        }

		/// <summary>
		/// Unlike most CreateNew* methods, the id depends on the evolutionLineId argument, and the
		/// entity is also created with that line id. As with the others, the caller adds the entity
		/// to DocEvolutionBranchEntityList.
		/// </summary>
		public DocEvolutionBranchEntity CreateNewDocEvolutionBranchEntity(int evolutionLineId)
		{
            int id = GetEmptyEvolutionBranchId (evolutionLineId, DocEvolutionBranchEntityList);
            DocEvolutionBranchEntity docEvolutionBranchEntity = DocEvolutionBranchEntity.Create(id, evolutionLineId, LanguageCodeList);
            return docEvolutionBranchEntity;
        }
		
		public DocEvolutionGoodsEntity CreateNewDocEvolutionGoodsEntity()
		{
            int id = GetEmptyId(DocEvolutionGoodsEntityList);
            DocEvolutionGoodsEntity docEvolutionGoodsEntity = DocEvolutionGoodsEntity.Create(id, LanguageCodeList);
            return docEvolutionGoodsEntity;
        }

		/// <summary>
		/// The attribute type only goes to Create; the id is still the lowest free one across all
		/// evolution lines.
		/// </summary>
		public DocEvolutionLineEntity CreateNewDocEvolutionLineEntity(AttributeTypeCode attributeTypeCode)
		{
            int id = GetEmptyId(DocEvolutionLineEntityList);
            DocEvolutionLineEntity docEvolutionLineEntity = DocEvolutionLineEntity.Create(id, attributeTypeCode, LanguageCodeList);
            return docEvolutionLineEntity;
        }
		
		/// <summary>
		/// Exp tables are created without a language list, in line with their having no text files.
		/// </summary>
		public DocExpTableEntity CreateNewDocExpTableEntity()
		{
            int id = GetEmptyId(DocExpTableEntityList);
            DocExpTableEntity docExpTableEntity = DocExpTableEntity.Create(id);
            return docExpTableEntity;
        }
		
		public DocGachaEntity CreateNewDocGachaEntity()
		{
            int id = GetEmptyId(DocGachaEntityList);
            DocGachaEntity docGachaEntity = DocGachaEntity.Create(id, LanguageCodeList);
            return docGachaEntity;
        }
		
		public DocGameDesignEntity CreateNewDocGameDesignEntity()
		{
            int id = GetEmptyId(DocGameDesignEntityList);
            DocGameDesignEntity docGameDesignEntity = DocGameDesignEntity.Create(id, LanguageCodeList);
            return docGameDesignEntity;
        }
		
		/// <summary>
		/// Unlike the seeded record, this uses the lowest free id, so it never collides with an
		/// existing game balance entity, including the one at GAME_BALANCE_ID.
		/// </summary>
		public DocGameBalanceEntity CreateNewDocGameBalanceEntity()
		{
            int id = GetEmptyId(DocGameBalanceEntityList);
            DocGameBalanceEntity docGameBalanceEntity = DocGameBalanceEntity.Create(id, LanguageCodeList);
            return docGameBalanceEntity;
        }
		
		public DocInviteFriendEntity CreateNewDocInviteFriendEntity()
		{
            int id = GetEmptyId(DocInviteFriendEntityList);
            DocInviteFriendEntity docInviteFriendEntity = DocInviteFriendEntity.Create(id, LanguageCodeList);
            return docInviteFriendEntity;
        }
		
		public DocItemEntity CreateNewDocItemEntity()
		{
            int id = GetEmptyId(DocItemEntityList);
            DocItemEntity docItemEntity = DocItemEntity.Create(id, LanguageCodeList);
            return docItemEntity;
        }
		
		public DocItemShopEntity CreateNewDocItemShopEntity()
		{
            int id = GetEmptyId(DocItemShopEntityList);
            DocItemShopEntity docItemShopEntity = DocItemShopEntity.Create(id, LanguageCodeList);
            return docItemShopEntity;
        }
		
		public DocLandformEntity CreateNewDocLandformEntity()
		{
            int id = GetEmptyId(DocLandformEntityList);
            DocLandformEntity docLandformEntity = DocLandformEntity.Create(id, LanguageCodeList);
            return docLandformEntity;
        }
		
		public DocLeaderSkillEntity CreateNewDocLeaderSkillEntity()
		{
            int id = GetEmptyId(DocLeaderSkillEntityList);
            DocLeaderSkillEntity docLeaderSkillEntity = DocLeaderSkillEntity.Create(id, LanguageCodeList);
            return docLeaderSkillEntity;
        }

        /// <summary>
        /// The day value is handed to Create as given; the id is the lowest free one, independent
        /// of the day.
        /// </summary>
        public DocLoginBonusEntity CreateNewDocLoginBonusEntity(int day)
		{
            int id = GetEmptyId(DocLoginBonusEntityList);
            DocLoginBonusEntity docLoginBonusEntity = DocLoginBonusEntity.Create(id, day, LanguageCodeList);
            return docLoginBonusEntity;
        }
		
		public DocMailEntity CreateNewDocMailEntity()
		{
            int id = GetEmptyId(DocMailEntityList);
            DocMailEntity docMailEntity = DocMailEntity.Create(id, LanguageCodeList);
            return docMailEntity;
        }
		
		public DocMarqueeEntity CreateNewDocMarqueeEntity()
		{
            int id = GetEmptyId(DocMarqueeEntityList);
            DocMarqueeEntity docMarqueeEntity = DocMarqueeEntity.Create(id, LanguageCodeList);
            return docMarqueeEntity;
        }
		
		/// <summary>
		/// Item type and extension level go only to Create and play no part in choosing the id.
		/// </summary>
		public DocMedalShopItemEntity CreateNewDocMedalShopItemEntity(MedalShopItemTypeCode medalShopItemTypeCode, int extensionLevel)
		{
            int id = GetEmptyId(DocMedalShopItemEntityList);
            DocMedalShopItemEntity docMedalShopItemEntity = DocMedalShopItemEntity.Create(id, medalShopItemTypeCode, extensionLevel, LanguageCodeList);
            return docMedalShopItemEntity;
        }
		
		public DocMissionEntity CreateNewDocMissionEntity()
		{
            int id = GetEmptyId(DocMissionEntityList);
            DocMissionEntity docMissionEntity = DocMissionEntity.Create(id, LanguageCodeList);
            return docMissionEntity;
        }
		
		public DocMonsterEntity CreateNewDocMonsterEntity()
		{
            int id = GetEmptyId(DocMonsterEntityList);
            DocMonsterEntity docMonsterEntity = DocMonsterEntity.Create(id, LanguageCodeList);
            return docMonsterEntity;
        }

		/// <summary>
		/// The play type only goes to Create. The id is the lowest free one across all races of
		/// every play type, so races of different play types share one id sequence.
		/// </summary>
		public DocRaceEntity CreateNewDocRaceEntity(PlayTypeCode playTypeCode)
		{
            int id = GetEmptyId(DocRaceEntityList);
            DocRaceEntity docRaceEntity = DocRaceEntity.Create(id, playTypeCode, LanguageCodeList);
            return docRaceEntity;
        }
		
		public DocRaceDesignEntity CreateNewDocRaceDesignEntity()
		{
            int id = GetEmptyId(DocRaceDesignEntityList);
            DocRaceDesignEntity docRaceDesignEntity = DocRaceDesignEntity.Create(id, LanguageCodeList);
            return docRaceDesignEntity;
        }
		
		/// <summary>
		/// Race series of every play type share one id sequence, as races do.
		/// </summary>
		public DocRaceSeriesEntity CreateNewDocRaceSeriesEntity(PlayTypeCode playTypeCode)
		{
            int id = GetEmptyId(DocRaceSeriesEntityList);
            DocRaceSeriesEntity docRaceSeriesEntity = DocRaceSeriesEntity.Create(id, playTypeCode, LanguageCodeList);
            return docRaceSeriesEntity;
        }
		
		public DocRewardEntity CreateNewDocRewardEntity()
		{
            int id = GetEmptyId(DocRewardEntityList);
            DocRewardEntity docRewardEntity = DocRewardEntity.Create(id, LanguageCodeList);
            return docRewardEntity;
        }
		
		public DocRewardBoxEntity CreateNewDocRewardBoxEntity()
		{
            int id = GetEmptyId(DocRewardBoxEntityList);
            DocRewardBoxEntity docRewardBoxEntity = DocRewardBoxEntity.Create(id, LanguageCodeList);
            return docRewardBoxEntity;
        }
		
		public DocRivalEntity CreateNewDocRivalEntity()
		{
            int id = GetEmptyId(DocRivalEntityList);
            DocRivalEntity docRivalEntity = DocRivalEntity.Create(id, LanguageCodeList);
            return docRivalEntity;
        }
		
		public DocPassiveSkillEntity CreateNewDocPassiveSkillEntity()
		{
            int id = GetEmptyId(DocPassiveSkillEntityList);
            DocPassiveSkillEntity docPassiveSkillEntity = DocPassiveSkillEntity.Create(id, LanguageCodeList);
            return docPassiveSkillEntity;
        }
		
		public DocSerialCodeEntity CreateNewDocSerialCodeEntity()
		{
            int id = GetEmptyId(DocSerialCodeEntityList);
            DocSerialCodeEntity docSerialCodeEntity = DocSerialCodeEntity.Create(id, LanguageCodeList);
            return docSerialCodeEntity;
        }
		
		/// <summary>
		/// Stages of every play type share one id sequence.
		/// </summary>
		public DocStageEntity CreateNewDocStageEntity(PlayTypeCode playTypeCode)
		{
            int id = GetEmptyId(DocStageEntityList);
            DocStageEntity docStageEntity = DocStageEntity.Create(id, playTypeCode, LanguageCodeList);
            return docStageEntity;
        }

		public DocUserSegmentEntity CreateNewDocUserSegmentEntity()
		{
            int id = GetEmptyId(DocUserSegmentEntityList);
            DocUserSegmentEntity docUserSegmentEntity = DocUserSegmentEntity.Create(id, LanguageCodeList);
            return docUserSegmentEntity;
        }

		public DocMultiPlayWinBonusRewardEntity CreateNewDocMultiPlayWinBonusRewardEntity()
		{
            int id = GetEmptyId(DocMultiPlayWinBonusRewardEntityList);
            DocMultiPlayWinBonusRewardEntity docMultiPlayWinBonusRewardEntity = DocMultiPlayWinBonusRewardEntity.Create(id, LanguageCodeList);
            return docMultiPlayWinBonusRewardEntity;
        }

		public DocMatchingDesignEntity CreateNewDocMatchingDesignEntity()
		{
            int id = GetEmptyId(DocMatchingDesignEntityList);
            DocMatchingDesignEntity docMatchingDesignEntity = DocMatchingDesignEntity.Create(id, LanguageCodeList);
            return docMatchingDesignEntity;
        }

		public DocMultiMatchDesignEntity CreateNewDocMultiMatchDesignEntity()
		{
            int id = GetEmptyId(DocMultiMatchDesignEntityList);
            DocMultiMatchDesignEntity docMultiMatchDesignEntity = DocMultiMatchDesignEntity.Create(id, LanguageCodeList);
            return docMultiMatchDesignEntity;
        }

		/// <summary>
		/// Seasons take the id after the current maximum instead of the lowest free one, so
		/// deleting the last season and creating a new one gives a fresh id rather than the deleted
		/// one.
		/// </summary>
		public DocSeasonEntity CreateNewDocSeasonEntity()
		{
            int id = GetNextId(DocSeasonEntityList);
			// GetNextId gives 0 for an empty list, so the first season gets id 1 instead of 0;
			// after that the maximum decides, and {1, 2} gives 3.
			if (id==0){
				id = 1;
			}
            DocSeasonEntity docSeasonEntity = DocSeasonEntity.Create(id, LanguageCodeList);
            return docSeasonEntity;
        }
		
        /// <summary>
        /// Maps one export row type to the collector for its kind. Each collector accepts the
        /// kind's main row type and any child or text row types, and returns rows built from
        /// BaseData entities. A type that no branch names is answered with the empty retList rather
        /// than null or an exception.
        /// </summary>
        public override List<object> GetDataList(Type type)
        {
            List<object> retList = new List<object>();

            // The type is passed on unchanged, and the collector tests it again to pick which row
            // list to build.
            if (type == typeof(DataActionSkill) || type == typeof(DataActionSkillText))
            {
                return GetActionSkillDataList(type);
            }
            if (type == typeof(DataAiTable) || type == typeof(DataAiTableText))
            {
                return GetAiTableDataList(type);
            }
            if (type == typeof(DataBanner) || type == typeof(DataBannerItem) || type == typeof(DataBannerText))
            {
                return GetBannerDataList(type);
            }
            if (type == typeof(DataCampaign) || type == typeof(DataCampaignText))
            {
                return GetCampaignDataList(type);
            }
            // Checkpoints are requested by their piece and piece-rate row types; there is no
            // checkpoint row type in this dispatch.
            if (type == typeof(DataCheckPointPiece) || type == typeof(DataCheckPointPieceRate))
            {
                return GetCheckPointPieceDataList(type);
            }
            if (type == typeof(DataCheckPointItem) || type == typeof(DataCheckPointItemText))
            {
                return GetCheckPointItemDataList(type);
            }
            if (type == typeof(DataCourse) || type == typeof(DataCourseText))
            {
                return GetCourseDataList(type);
            }
			if (type == typeof(DataEntryRule) || type == typeof(DataEntryRuleText))
			{
                return GetEntryRuleDataList(type);
            }
            if (type == typeof(DataEvolutionBranch) || type == typeof(DataEvolutionBranchMaterial) || type == typeof(DataEvolutionBranchText))
            {
                return GetEvolutionBranchDataList(type);
            }

            // For evolution goods, evolution lines and items, only text rows are served here;
            // their main row types have no branch in this dispatch.
            if (type == typeof(DataEvolutionGoodsText))
            {
                return GetEvolutionGoodsDataList(type);
            }

            if (type == typeof(DataEvolutionLineText))
            {
                return GetEvolutionLineDataList(type);
            }

            // Exp tables answer only to the per-level row type.
            if (type == typeof(DataExpTableLevel))
            {
                return GetExpTableDataList(type);
            }
            if (type == typeof(DataGacha) || type == typeof(DataGachaMonsterGroup) || type == typeof(DataGachaText))
            {
                return GetGachaDataList(type);
            }
            // Game balance and game design each answer to one row type with no text rows.
            if (type == typeof(DataGameBalance))
            {
                return GetGameBalanceDataList(type);
            }
            if (type == typeof(DataGameDesign))
            {
                return GetGameDesignDataList(type);
            }
            if (type == typeof(DataInviteFriend) || type == typeof(DataInviteFriendReward) || type == typeof(DataInviteFriendText))
            {
                return GetInviteFriendDataList(type);
            }
            if (type == typeof(DataItemText))
            {
                return GetItemDataList(type);
            }

            if (type == typeof(DataItemShopGoods) || type == typeof(DataItemShopText))
            {
                return GetItemShopDataList(type);
            }
            if (type == typeof(DataLandform) || type == typeof(DataLandformText))
            {
                return GetLandformDataList(type);
            }
            if (type == typeof(DataLeaderSkill) || type == typeof(DataLeaderSkillText))
            {
                return GetLeaderSkillDataList(type);
            }
            if (type == typeof(DataLoginBonus) || type == typeof(DataLoginBonusReward) || type == typeof(DataLoginBonusText))
            {
                return GetLoginBonusDataList(type);
            }
            if (type == typeof(DataMail) || type == typeof(DataMailText))
            {
                return GetMailDataList(type);
            }
            if (type == typeof(DataMarquee) || type == typeof(DataMarqueeText))
            {
                return GetMarqueeDataList(type);
            }
            if (type == typeof(DataMedalShopItem) || type == typeof(DataMedalShopItemText))
            {
                return GetMedalShopItemDataList(type);
            }
            if (type == typeof(DataMission) || type == typeof(DataMissionReward) || type == typeof(DataMissionText))
            {
                return GetMissionDataList(type);
            }
            // Monsters expose five row types: the monster row, three child lists, and the text
            // rows.
            if (type == typeof(DataMonster) || type == typeof(DataMonsterAttribute) || type == typeof(DataMonsterLevel) || type == typeof(DataMonsterPassiveSkill) || type == typeof(DataMonsterText))
            {
                return GetMonsterDataList(type);
            }
            if (type == typeof(DataPassiveSkill) || type == typeof(DataPassiveSkillText))
            {
                return GetPassiveSkillDataList(type);
            }
            if (type == typeof(DataRaceDesign))
            {
                return GetRaceDesignDataList(type);
            }
            // Races expose the race row, two reward lists, the rivals held on the entity, and the
            // text rows.
            if (type == typeof(DataRace) || type == typeof(DataRaceTrophyReward) || type == typeof(DataRaceRankingReward) || type == typeof(DataRaceRival) || type == typeof(DataRaceText))
            {
                return GetRaceDataList(type);
            }
            if (type == typeof(DataRaceSeries) || type == typeof(DataRaceSeriesRankingReward) || type == typeof(DataRaceSeriesTrophyReward) || type == typeof(DataRaceSeriesText))
            {
                return GetRaceSeriesDataList(type);
            }
            if (type == typeof(DataReward) || type == typeof(DataRewardText))
            {
                return GetRewardDataList(type);
            }
            if (type == typeof(DataRewardBox) || type == typeof(DataRewardBoxPiece) || type == typeof(DataRewardBoxText))
            {
                return GetRewardBoxDataList(type);
            }
            if (type == typeof(DataRival) || type == typeof(DataRivalMonster) || type == typeof(DataRivalText))
            {
                return GetRivalDataList(type);
            }
            if (type == typeof(DataSerialCode) || type == typeof(DataSerialCodeText))
            {
                return GetSerialCodeDataList(type);
            }
            if (type == typeof(DataStage) || type == typeof(DataStageText))
            {
                return GetStageDataList(type);
            }
            if (type == typeof(DataUserSegment) || type == typeof(DataUserSegmentText))
            {
                return GetUserSegmentDataList(type);
            }
            if (type == typeof(DataMultiPlayWinBonusReward))
            {
                return GetMultiPlayWinBonusRewardDataList(type);
            }
            if (type == typeof(DataMatchingDesign))
            {
                return GetMatchingDesignDataList(type);
            }
            if (type == typeof(DataMultiMatchDesign))
            {
                return GetMultiMatchDesignDataList(type);
            }
            // Seasons expose the season row and its reward rows, with no text rows.
            if (type == typeof(DataSeason) || type == typeof(DataSeasonReward))
            {
                return GetSeasonDataList(type);
            }
            // Reached for any type not named above; the caller gets an empty list.
            return retList;
        }

        /// <summary>
        /// The collectors below follow one pattern. The main row type yields one row per BaseData
        /// entity in list order, and the text type yields one row per entry in each BaseData
        /// entity's text dictionary. Entities with any other DataStatusCode are skipped in every
        /// branch, so a record can stay in the editor without being exported. With 3 BaseData
        /// skills and 2 languages, the text branch returns 6 rows.
        /// </summary>
        private List<object> GetActionSkillDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataActionSkill))
            {
                foreach (DocActionSkillEntity docActionSkillEntity in DocActionSkillEntityList)
                {
                    // Non-BaseData entities still reach the saved files through
                    // UpdateDocActionSkillEntity; only export skips them.
                    if (docActionSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docActionSkillEntity.DocActionSkill.DataActionSkill);
                }
            }
            else if (type == typeof(DataActionSkillText))
            {
                foreach (DocActionSkillEntity docActionSkillEntity in DocActionSkillEntityList)
                {
                    if (docActionSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    // One row per language the entity holds, in the dictionary's own enumeration
                    // order.
                    foreach (KeyValuePair<LanguageCode, DocActionSkillText> keyValuePair in docActionSkillEntity.DocActionSkillTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataActionSkillText);
                    }
                }
            }
            return retList;
        }

        private List<object> GetAiTableDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataAiTable))
            {
                foreach (DocAiTableEntity docAiTableEntity in DocAiTableEntityList)
                {
                    if (docAiTableEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docAiTableEntity.DocAiTable.DataAiTable);
                }
            }
            else if (type == typeof(DataAiTableText))
            {
                foreach (DocAiTableEntity docAiTableEntity in DocAiTableEntityList)
                {
                    if (docAiTableEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocAiTableText> keyValuePair in docAiTableEntity.DocAiTableTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataAiTableText);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Banners add a DataBannerItem row type drawn from each banner's item list.
        /// </summary>
        private List<object> GetBannerDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataBanner))
            {
                foreach (DocBannerEntity docBannerEntity in DocBannerEntityList)
                {
                    if (docBannerEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docBannerEntity.DocBanner.DataBanner);
                }
            }
            else if (type == typeof(DataBannerItem))
            {
                foreach (DocBannerEntity docBannerEntity in DocBannerEntityList)
                {
                    if (docBannerEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    // AddRange flattens each banner's items after those of earlier banners. A
                    // banner with no items adds nothing, so the row count is the total number of
                    // items on BaseData banners.
                    retList.AddRange(docBannerEntity.DocBanner.DataBannerItemList);
                }
            }
            else if (type == typeof(DataBannerText))
            {
                foreach (DocBannerEntity docBannerEntity in DocBannerEntityList)
                {
                    if (docBannerEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocBannerText> keyValuePair in docBannerEntity.DocBannerTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataBannerText);
                    }
                }
            }
            return retList;
        }

        private List<object> GetCampaignDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataCampaign))
            {
                foreach (DocCampaignEntity docCampaignEntity in DocCampaignEntityList)
                {
                    if (docCampaignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docCampaignEntity.DocCampaign.DataCampaign);
                }
            }
            else if (type == typeof(DataCampaignText))
            {
                foreach (DocCampaignEntity docCampaignEntity in DocCampaignEntityList)
                {
                    if (docCampaignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocCampaignText> keyValuePair in docCampaignEntity.DocCampaignTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataCampaignText);
                    }
                }
            }
            return retList;
        }

		/// <summary>
		/// Checkpoints export no row of their own here. DataCheckPointPiece yields one row per
		/// piece, and DataCheckPointPieceRate flattens the rate lists of every piece, two levels
		/// below the entity.
		/// </summary>
		private List<object> GetCheckPointPieceDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataCheckPointPiece))
			{
				foreach (DocCheckPointEntity docCheckPointEntity in DocCheckPointEntityList)
				{
                    if (docCheckPointEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (DocCheckPointPiece docCheckPointPiece in docCheckPointEntity.DocCheckPointPieceList)
					{
						retList.Add(docCheckPointPiece.DataCheckPointPiece);
					}
				}
			}
			else if (type == typeof(DataCheckPointPieceRate))
			{
				foreach (DocCheckPointEntity docCheckPointEntity in DocCheckPointEntityList)
				{
                    if (docCheckPointEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (DocCheckPointPiece docCheckPointPiece in docCheckPointEntity.DocCheckPointPieceList)
					{
						// Two checkpoints with 3 pieces each, each piece holding 4 rates, give 24
						// rate rows.
						retList.AddRange(docCheckPointPiece.DataCheckPointPieceRateList);
					}
				}
			}
			return retList;
		}

		private List<object> GetCheckPointItemDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataCheckPointItem))
			{
				foreach (DocCheckPointItemEntity docCheckPointItemEntity in DocCheckPointItemEntityList)
				{
                    if (docCheckPointItemEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docCheckPointItemEntity.DocCheckPointItem.DataCheckPointItem);
				}
			}
			else if (type == typeof(DataCheckPointItemText))
			{
				foreach (DocCheckPointItemEntity docCheckPointItemEntity in DocCheckPointItemEntityList)
				{
                    if (docCheckPointItemEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocCheckPointItemText> keyValuePair in docCheckPointItemEntity.DocCheckPointItemTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataCheckPointItemText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Debug courses are exported like any other course whenever their status is BaseData.
		/// </summary>
		private List<object> GetCourseDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataCourse))
			{
				foreach (DocCourseEntity docCourseEntity in DocCourseEntityList)
				{
                    if (docCourseEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docCourseEntity.DocCourse.DataCourse);
				}
			}
			else if (type == typeof(DataCourseText))
			{
				foreach (DocCourseEntity docCourseEntity in DocCourseEntityList)
				{
                    if (docCourseEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocCourseText> keyValuePair in docCourseEntity.DocCourseTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataCourseText);
					}
				}
			}
			return retList;
		}

		private List<object> GetEntryRuleDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataEntryRule))
			{
				foreach (DocEntryRuleEntity docEntryRuleEntity in DocEntryRuleEntityList)
				{
                    if (docEntryRuleEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docEntryRuleEntity.DocEntryRule.DataEntryRule);
				}
			}
			else if (type == typeof(DataEntryRuleText))
			{
				foreach (DocEntryRuleEntity docEntryRuleEntity in DocEntryRuleEntityList)
				{
                    if (docEntryRuleEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocEntryRuleText> keyValuePair in docEntryRuleEntity.DocEntryRuleTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataEntryRuleText);
					}
				}
			}
			return retList;
		}

        /// <summary>
        /// Branch material rows are flattened from each BaseData branch's material list, so a
        /// branch with no materials contributes nothing.
        /// </summary>
        private List<object> GetEvolutionBranchDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataEvolutionBranch))
            {
                foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in DocEvolutionBranchEntityList)
                {
                    if (docEvolutionBranchEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docEvolutionBranchEntity.DocEvolutionBranch.DataEvolutionBranch);
                }
            }
            else if (type == typeof(DataEvolutionBranchMaterial))
            {
                foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in DocEvolutionBranchEntityList)
                {
                    if (docEvolutionBranchEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.AddRange(docEvolutionBranchEntity.DocEvolutionBranch.DataEvolutionBranchMaterialList);
                }
            }
            else if (type == typeof(DataEvolutionBranchText))
            {
                foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in DocEvolutionBranchEntityList)
                {
                    if (docEvolutionBranchEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocEvolutionBranchText> keyValuePair in docEvolutionBranchEntity.DocEvolutionBranchTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataEvolutionBranchText);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Only text rows are produced; asking for any other type through this method returns an
        /// empty list.
        /// </summary>
        private List<object> GetEvolutionGoodsDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataEvolutionGoodsText))
            {
                foreach (DocEvolutionGoodsEntity docEvolutionGoodsEntity in DocEvolutionGoodsEntityList)
                {
                    if (docEvolutionGoodsEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocEvolutionGoodsText> keyValuePair in docEvolutionGoodsEntity.DocEvolutionGoodsTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataEvolutionGoodsText);
                    }
                }
            }

            return retList;
        }

        private List<object> GetEvolutionLineDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataEvolutionLineText))
            {
                foreach (DocEvolutionLineEntity docEvolutionLineEntity in DocEvolutionLineEntityList)
                {
                    if (docEvolutionLineEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocEvolutionLineText> keyValuePair in docEvolutionLineEntity.DocEvolutionLineTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataEvolutionLineText);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Each BaseData exp table contributes one row per entry of its level list; the table
        /// record itself has no row type here.
        /// </summary>
        private List<object> GetExpTableDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataExpTableLevel))
            {
                foreach (DocExpTableEntity docExpTableEntity in DocExpTableEntityList)
                {
                    if (docExpTableEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (DocExpTableLevel docExpTableLevel in docExpTableEntity.DocExpTableLevelList)
                    {
                        retList.Add(docExpTableLevel.DataExpTableLevel);
                    }
                }
            }
            return retList;
        }

		/// <summary>
		/// The gacha row comes from DocGacha, while monster group rows come from the entity's own
		/// group list.
		/// </summary>
		private List<object> GetGachaDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataGacha))
			{
				foreach (DocGachaEntity docGachaEntity in DocGachaEntityList)
				{
                    if (docGachaEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docGachaEntity.DocGacha.DataGacha);
				}
			}
			else if (type == typeof(DataGachaMonsterGroup))
			{
				// The others monster group is never exported as a DataGachaMonsterGroup row.
				// UpdateDocGachaEntity leaves it out of the saved file the same way, and both
				// checks must use the same value.
				DocGachaEntityList.ForEach(docGachaEntity => { if (docGachaEntity.DataStatusCode == DataStatusCode.BaseData) { docGachaEntity.DocGachaMonsterGroupList.ForEach(docGachaMonsterGroup => { if (docGachaMonsterGroup.MonsterGroupId != DocGachaMonsterGroup.OTHERS_MONSTER_GROUP_ID) { retList.Add(docGachaMonsterGroup.DataGachaMonsterGroup); } }); } });
			}
			else if (type == typeof(DataGachaText))
			{
				foreach (DocGachaEntity docGachaEntity in DocGachaEntityList)
				{
                    if (docGachaEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocGachaText> keyValuePair in docGachaEntity.DocGachaTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataGachaText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Includes the GAME_BALANCE_ID record seeded by CreateNewDocument while it keeps BaseData
		/// status.
		/// </summary>
		private List<object> GetGameBalanceDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataGameBalance))
			{
				foreach (DocGameBalanceEntity docGameBalanceEntity in DocGameBalanceEntityList)
				{
                    if (docGameBalanceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docGameBalanceEntity.DocGameBalance.DataGameBalance);
				}
			}
			return retList;
		}

		private List<object> GetGameDesignDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataGameDesign))
			{
				foreach (DocGameDesignEntity docGameDesignEntity in DocGameDesignEntityList)
				{
                    if (docGameDesignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docGameDesignEntity.DocGameDesign.DataGameDesign);
				}
			}
			return retList;
		}

		/// <summary>
		/// Friend-invite reward rows are flattened from each BaseData record's reward list.
		/// </summary>
		private List<object> GetInviteFriendDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataInviteFriend))
			{
				foreach (DocInviteFriendEntity docInviteFriendEntity in DocInviteFriendEntityList)
				{
                    if (docInviteFriendEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docInviteFriendEntity.DocInviteFriend.DataInviteFriend);
				}
			}
			else if (type == typeof(DataInviteFriendReward))
			{
				foreach (DocInviteFriendEntity docInviteFriendEntity in DocInviteFriendEntityList)
				{
                    if (docInviteFriendEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docInviteFriendEntity.DocInviteFriend.DataInviteFriendRewardList);
				}
			}
			else if (type == typeof(DataInviteFriendText))
			{
				foreach (DocInviteFriendEntity docInviteFriendEntity in DocInviteFriendEntityList)
				{
                    if (docInviteFriendEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocInviteFriendText> keyValuePair in docInviteFriendEntity.DocInviteFriendTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataInviteFriendText);
					}
				}
			}
			return retList;
		}

		private List<object> GetItemDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataItemText))
			{
				foreach (DocItemEntity docItemEntity in DocItemEntityList)
				{
                    if (docItemEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocItemText> keyValuePair in docItemEntity.DocItemTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataItemText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// No item shop row type exists here; goods rows come from each shop's goods list, and text
		/// rows from its text dictionary.
		/// </summary>
		private List<object> GetItemShopDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataItemShopGoods))
			{
				foreach (DocItemShopEntity docItemShopEntity in DocItemShopEntityList)
				{
                    if (docItemShopEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docItemShopEntity.DocItemShop.DataItemShopGoodsList);
				}
			}
			else if (type == typeof(DataItemShopText))
			{
				foreach (DocItemShopEntity docItemShopEntity in DocItemShopEntityList)
				{
                    if (docItemShopEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocItemShopText> keyValuePair in docItemShopEntity.DocItemShopTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataItemShopText);
					}
				}
			}
			return retList;
		}

		private List<object> GetLandformDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataLandform))
			{
				foreach (DocLandformEntity docLandformEntity in DocLandformEntityList)
				{
                    if (docLandformEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docLandformEntity.DocLandform.DataLandform);
				}
			}
			else if (type == typeof(DataLandformText))
			{
				foreach (DocLandformEntity docLandformEntity in DocLandformEntityList)
				{
                    if (docLandformEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocLandformText> keyValuePair in docLandformEntity.DocLandformTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataLandformText);
					}
				}
			}
			return retList;
		}

		private List<object> GetLeaderSkillDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataLeaderSkill))
			{
				foreach (DocLeaderSkillEntity docLeaderSkillEntity in DocLeaderSkillEntityList)
				{
                    if (docLeaderSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docLeaderSkillEntity.DocLeaderSkill.DataLeaderSkill);
				}
			}
			else if (type == typeof(DataLeaderSkillText))
			{
				foreach (DocLeaderSkillEntity docLeaderSkillEntity in DocLeaderSkillEntityList)
				{
                    if (docLeaderSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocLeaderSkillText> keyValuePair in docLeaderSkillEntity.DocLeaderSkillTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataLeaderSkillText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Reward rows come from each login bonus's reward list; a day with no rewards adds none.
		/// </summary>
		private List<object> GetLoginBonusDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataLoginBonus))
			{
				foreach (DocLoginBonusEntity docLoginBonusEntity in DocLoginBonusEntityList)
				{
                    if (docLoginBonusEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docLoginBonusEntity.DocLoginBonus.DataLoginBonus);
				}
			}
			else if (type == typeof(DataLoginBonusReward))
			{
				foreach (DocLoginBonusEntity docLoginBonusEntity in DocLoginBonusEntityList)
				{
                    if (docLoginBonusEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docLoginBonusEntity.DocLoginBonus.DataLoginBonusRewardList);
				}
			}
			else if (type == typeof(DataLoginBonusText))
			{
				foreach (DocLoginBonusEntity docLoginBonusEntity in DocLoginBonusEntityList)
				{
                    if (docLoginBonusEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocLoginBonusText> keyValuePair in docLoginBonusEntity.DocLoginBonusTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataLoginBonusText);
					}
				}
			}
			return retList;
		}

		private List<object> GetMailDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMail))
			{
				foreach (DocMailEntity docMailEntity in DocMailEntityList)
				{
                    if (docMailEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMailEntity.DocMail.DataMail);
				}
			}
			else if (type == typeof(DataMailText))
			{
				foreach (DocMailEntity docMailEntity in DocMailEntityList)
				{
                    if (docMailEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocMailText> keyValuePair in docMailEntity.DocMailTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataMailText);
					}
				}
			}
			return retList;
		}

		private List<object> GetMarqueeDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMarquee))
			{
				foreach (DocMarqueeEntity docMarqueeEntity in DocMarqueeEntityList)
				{
                    if (docMarqueeEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMarqueeEntity.DocMarquee.DataMarquee);
				}
			}
			else if (type == typeof(DataMarqueeText))
			{
				foreach (DocMarqueeEntity docMarqueeEntity in DocMarqueeEntityList)
				{
                    if (docMarqueeEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocMarqueeText> keyValuePair in docMarqueeEntity.DocMarqueeTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataMarqueeText);
					}
				}
			}
			return retList;
		}

		private List<object> GetMedalShopItemDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMedalShopItem))
			{
				foreach (DocMedalShopItemEntity docMedalShopItemEntity in DocMedalShopItemEntityList)
				{
                    if (docMedalShopItemEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMedalShopItemEntity.DocMedalShopItem.DataMedalShopItem);
				}
			}
			else if (type == typeof(DataMedalShopItemText))
			{
				foreach (DocMedalShopItemEntity docMedalShopItemEntity in DocMedalShopItemEntityList)
				{
                    if (docMedalShopItemEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocMedalShopItemText> keyValuePair in docMedalShopItemEntity.DocMedalShopItemTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataMedalShopItemText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Mission reward rows are flattened from each BaseData mission's reward list.
		/// </summary>
		private List<object> GetMissionDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMission))
			{
				foreach (DocMissionEntity docMissionEntity in DocMissionEntityList)
				{
                    if (docMissionEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMissionEntity.DocMission.DataMission);
				}
			}
			else if (type == typeof(DataMissionReward))
			{
				foreach (DocMissionEntity docMissionEntity in DocMissionEntityList)
				{
                    if (docMissionEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docMissionEntity.DocMission.DataMissionRewardList);
				}
			}
			else if (type == typeof(DataMissionText))
			{
				foreach (DocMissionEntity docMissionEntity in DocMissionEntityList)
				{
                    if (docMissionEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocMissionText> keyValuePair in docMissionEntity.DocMissionTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataMissionText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Attribute, level and passive skill rows are flattened from three separate lists on
		/// DocMonster, each filtered by the same BaseData test.
		/// </summary>
		private List<object> GetMonsterDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMonster))
			{
				foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
				{
                    if (docMonsterEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMonsterEntity.DocMonster.DataMonster);
				}
			}
			else if (type == typeof(DataMonsterAttribute))
			{
				foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
				{
                    if (docMonsterEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docMonsterEntity.DocMonster.DataMonsterAttributeList);
				}
			}
			else if (type == typeof(DataMonsterLevel))
			{
				foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
				{
                    if (docMonsterEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docMonsterEntity.DocMonster.DataMonsterLevelList);
				}
			}
			else if (type == typeof(DataMonsterPassiveSkill))
			{
				foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
				{
                    if (docMonsterEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docMonsterEntity.DocMonster.DataMonsterPassiveSkillList);
				}
			}
			else if (type == typeof(DataMonsterText))
			{
				foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
				{
                    if (docMonsterEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocMonsterText> keyValuePair in docMonsterEntity.DocMonsterTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataMonsterText);
					}
				}
			}
			return retList;
		}

        private List<object> GetPassiveSkillDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataPassiveSkill))
            {
                foreach (DocPassiveSkillEntity docPassiveSkillEntity in DocPassiveSkillEntityList)
                {
                    if (docPassiveSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    retList.Add(docPassiveSkillEntity.DocPassiveSkill.DataPassiveSkill);
                }
            }
            else if (type == typeof(DataPassiveSkillText))
            {
                foreach (DocPassiveSkillEntity docPassiveSkillEntity in DocPassiveSkillEntityList)
                {
                    if (docPassiveSkillEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocPassiveSkillText> keyValuePair in docPassiveSkillEntity.DocPassiveSkillTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataPassiveSkillText);
                    }
                }
            }
            return retList;
        }

		/// <summary>
		/// Trophy and ranking reward rows come from DocRace, but rival rows come from the entity's
		/// DocRaceRivalList, mirroring how UpdateDocRaceEntity saves them apart.
		/// </summary>
		private List<object> GetRaceDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataRace))
			{
				foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
				{
                    if (docRaceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docRaceEntity.DocRace.DataRace);
				}
			}
			else if (type == typeof(DataRaceTrophyReward))
			{
				foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
				{
                    if (docRaceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docRaceEntity.DocRace.DataRaceTrophyRewardList);
				}
			}
			else if (type == typeof(DataRaceRankingReward))
			{
				foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
				{
                    if (docRaceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docRaceEntity.DocRace.DataRaceRankingRewardList);
				}
			}
			else if (type == typeof(DataRaceRival))
			{
				foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
				{
                    if (docRaceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					// One row per rival of each BaseData race, in rival-list order.
					foreach (DocRaceRival docRaceRival in docRaceEntity.DocRaceRivalList)
					{
						retList.Add(docRaceRival.DataRaceRival);
					}
				}
			}
			else if (type == typeof(DataRaceText))
			{
				foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
				{
                    if (docRaceEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocRaceText> keyValuePair in docRaceEntity.DocRaceTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataRaceText);
					}
				}
			}
			return retList;
		}

		private List<object> GetRaceDesignDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataRaceDesign))
			{
				foreach (DocRaceDesignEntity docRaceDesignEntity in DocRaceDesignEntityList)
				{
                    if (docRaceDesignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docRaceDesignEntity.DocRaceDesign.DataRaceDesign);
				}
			}
			return retList;
		}

		/// <summary>
		/// Series ranking and trophy reward rows are flattened from DocRaceSeries. The extra reward
		/// rows derived from top rewards are produced by GetRewardDataList, not here.
		/// </summary>
		private List<object> GetRaceSeriesDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataRaceSeries))
			{
				foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
				{
                    if (docRaceSeriesEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docRaceSeriesEntity.DocRaceSeries.DataRaceSeries);
				}
			}
			else if (type == typeof(DataRaceSeriesRankingReward))
			{
				foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
				{
                    if (docRaceSeriesEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docRaceSeriesEntity.DocRaceSeries.DataRaceSeriesRankingRewardList);
				}
			}
			else if (type == typeof(DataRaceSeriesTrophyReward))
			{
				foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
				{
                    if (docRaceSeriesEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docRaceSeriesEntity.DocRaceSeries.DataRaceSeriesTrophyRewardList);
				}
			}
			else if (type == typeof(DataRaceSeriesText))
			{
				foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
				{
                    if (docRaceSeriesEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocRaceSeriesText> keyValuePair in docRaceSeriesEntity.DocRaceSeriesTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataRaceSeriesText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Expands one race series top reward into the rewards DocReward.CreateRaceSeriesRewards
		/// derives from it. Only those whose RewardId is not yet in generatedRewardIdList are kept,
		/// and each kept id is recorded there. Because the list is shared across all calls of one
		/// GetRewardDataList pass, a reward derived by two series, or by both top rewards of one
		/// series, is exported once.
		/// </summary>
		private List<DataReward> CreateRaceSeriesRankingReward(List<int> generatedRewardIdList, int rewardId, Dictionary<int, DocRewardEntity> docRewardEntityDictionary)
		{
			List<DataReward> dataRewardList = new List<DataReward>();
			// An id that Validator.isValidId rejects yields an empty list, so a series without a
			// top reward contributes nothing.
			if (Validator.isValidId(rewardId))
			{
				// A valid id that is missing from the dictionary makes the indexer throw
				// KeyNotFoundException and ends the whole export.
				DocRewardEntity docRewardEntity = docRewardEntityDictionary[rewardId];
				List<DocReward> docRewardList = DocReward.CreateRaceSeriesRewards(docRewardEntity.DocReward);
				// Ids are recorded inside the loop, so two derived rewards with the same RewardId
				// in one result collapse to the first one.
				docRewardList.ForEach(docReward => { if (!generatedRewardIdList.Contains(docReward.RewardId)) { generatedRewardIdList.Add(docReward.RewardId); dataRewardList.Add(docReward.DataReward); } });
			}
			return dataRewardList;
		}

		/// <summary>
		/// Text counterpart of CreateRaceSeriesRankingReward. It derives the texts of the generated
		/// rewards from the source reward's text dictionary and uses its own generatedRewardIdList,
		/// so dropping a reward works the same way for texts.
		/// </summary>
		private List<DataRewardText> CreateRaceSeriesRankingRewardText(List<int> generatedRewardIdList, int rewardId, Dictionary<int, DocRewardEntity> docRewardEntityDictionary)
		{
			List<DataRewardText> dataRewardTextList = new List<DataRewardText>();
			if (Validator.isValidId(rewardId))
			{
				DocRewardEntity docRewardEntity = docRewardEntityDictionary[rewardId];
				// Missing source rewards throw here in the same way as in the DataReward branch.
				List<DocRewardText> docRewardTextList = DocRewardText.CreateRaceSeriesRewardsText(docRewardEntity.DocRewardTextDictionary);
				// A reward generated by an earlier call is left out; a new one gets its text in
				// every language, since the texts of one reward share its RewardId.
				docRewardTextList.FindAll(docRewardText => !generatedRewardIdList.Contains(docRewardText.RewardId)).ForEach(docRewardText => dataRewardTextList.Add(docRewardText.DataRewardText));
				// Ids are recorded only after filtering, so each kept id is added once per
				// language. The repeated entries do not change any later Contains check.
				dataRewardTextList.ForEach(dataRewardText => generatedRewardIdList.Add(dataRewardText.reward_id));
			}
			return dataRewardTextList;
		}

        /// <summary>
        /// Both branches first list the BaseData rewards, then append rewards derived from the top
        /// gold and top exp reward of each race series. Series are walked without a DataStatusCode
        /// check, and the lookup dictionary holds rewards of every status, so a derived reward can
        /// come from a non-BaseData source. Within each series, gold results come before exp
        /// results.
        /// </summary>
        private List<object> GetRewardDataList(Type type)
        {
            List<object> retList = new List<object>();
            if (type == typeof(DataReward))
            {
                foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
                {
                    if (docRewardEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    // Plain reward rows always come before every derived row in the result.
                    retList.Add(docRewardEntity.DocReward.DataReward);
                }
                // Keyed by entity Id; Dictionary.Add throws ArgumentException when two reward
                // entities share an Id, which stops DataReward export.
                Dictionary<int, DocRewardEntity> docRewardEntityDictionary = new Dictionary<int, DocRewardEntity> ();
                foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
                {
                    docRewardEntityDictionary.Add(docRewardEntity.Id, docRewardEntity);
                }
                // Created fresh on each call, so duplicates are removed across all series within
                // this pass but not across separate GetDataList calls.
                List<int> generatedRewardIdList = new List<int>();
                foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
                {
                    DocRaceSeries docRaceSeries = docRaceSeriesEntity.DocRaceSeries;
                    // トップ報酬(Gold)
                    List<DataReward> dataRewardListGold = CreateRaceSeriesRankingReward(generatedRewardIdList, docRaceSeries.TopGoldRewardId, docRewardEntityDictionary);
                    // トップ報酬(Exp)
                    List<DataReward> dataRewardListExp = CreateRaceSeriesRankingReward(generatedRewardIdList, docRaceSeries.TopExpRewardId, docRewardEntityDictionary);
                    // With series A (gold derives rewards 500 and 501) and series B (gold derives
                    // 501 and 502), the rows appended are 500 and 501 for A, then only 502 for B.
                    retList.AddRange(dataRewardListGold);
                    retList.AddRange(dataRewardListExp);
                }
            }
            else if (type == typeof(DataRewardText))
            {
                foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
                {
                    if (docRewardEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<LanguageCode, DocRewardText> keyValuePair in docRewardEntity.DocRewardTextDictionary)
                    {
                        retList.Add(keyValuePair.Value.DataRewardText);
                    }
                }
                // Built again for the text branch, with the same duplicate-id rule as in the
                // DataReward branch.
                Dictionary<int, DocRewardEntity> docRewardEntityDictionary = new Dictionary<int, DocRewardEntity> ();
                foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
                {
                    docRewardEntityDictionary.Add(docRewardEntity.Id, docRewardEntity);
                }
                List<int> generatedRewardIdList = new List<int>();
                foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
                {
                    DocRaceSeries docRaceSeries = docRaceSeriesEntity.DocRaceSeries;
                    // トップ報酬テキスト(Gold)
                    List<DataRewardText> dataRewardTextListGold = CreateRaceSeriesRankingRewardText(generatedRewardIdList, docRaceSeries.TopGoldRewardId, docRewardEntityDictionary);
                    // トップ報酬テキスト(Exp)
                    List<DataRewardText> dataRewardTextListExp = CreateRaceSeriesRankingRewardText(generatedRewardIdList, docRaceSeries.TopExpRewardId, docRewardEntityDictionary);
                    // Derived texts follow the same series order as derived rewards: gold first,
                    // then exp.
                    retList.AddRange(dataRewardTextListGold);
                    retList.AddRange(dataRewardTextListExp);
                }
            }
            return retList;
        }

		/// <summary>
		/// Reward box piece rows are flattened from each BaseData box's piece list.
		/// </summary>
		private List<object> GetRewardBoxDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataRewardBox))
			{
				foreach (DocRewardBoxEntity docRewardBoxEntity in DocRewardBoxEntityList)
				{
                    if (docRewardBoxEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docRewardBoxEntity.DocRewardBox.DataRewardBox);
				}
			}
			else if (type == typeof(DataRewardBoxPiece))
			{
				foreach (DocRewardBoxEntity docRewardBoxEntity in DocRewardBoxEntityList)
				{
                    if (docRewardBoxEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docRewardBoxEntity.DocRewardBox.DataRewardBoxPieceList);
				}
			}
			else if (type == typeof(DataRewardBoxText))
			{
				foreach (DocRewardBoxEntity docRewardBoxEntity in DocRewardBoxEntityList)
				{
                    if (docRewardBoxEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocRewardBoxText> keyValuePair in docRewardBoxEntity.DocRewardBoxTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataRewardBoxText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Rival monster rows come from the entity's DocRivalMonsterList, which
		/// UpdateDocRivalEntity also saves as a separate flat list.
		/// </summary>
		private List<object> GetRivalDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataRival))
			{
				foreach (DocRivalEntity docRivalEntity in DocRivalEntityList)
				{
                    if (docRivalEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docRivalEntity.DocRival.DataRival);
				}
			}
			else if (type == typeof(DataRivalMonster))
			{
				foreach (DocRivalEntity docRivalEntity in DocRivalEntityList)
				{
                    if (docRivalEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (DocRivalMonster docRivalMonster in docRivalEntity.DocRivalMonsterList)
					{
						retList.Add(docRivalMonster.DataRivalMonster);
					}
				}
			}
			else if (type == typeof(DataRivalText))
			{
				foreach (DocRivalEntity docRivalEntity in DocRivalEntityList)
				{
                    if (docRivalEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocRivalText> keyValuePair in docRivalEntity.DocRivalTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataRivalText);
					}
				}
			}
			return retList;
		}

		private List<object> GetSerialCodeDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataSerialCode))
			{
				foreach (DocSerialCodeEntity docSerialCodeEntity in DocSerialCodeEntityList)
				{
                    if (docSerialCodeEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docSerialCodeEntity.DocSerialCode.DataSerialCode);
				}
			}
			else if (type == typeof(DataSerialCodeText))
			{
				foreach (DocSerialCodeEntity docSerialCodeEntity in DocSerialCodeEntityList)
				{
                    if (docSerialCodeEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocSerialCodeText> keyValuePair in docSerialCodeEntity.DocSerialCodeTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataSerialCodeText);
					}
				}
			}
			return retList;
		}

		private List<object> GetStageDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataStage))
			{
				foreach (DocStageEntity docStageEntity in DocStageEntityList)
				{
                    if (docStageEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docStageEntity.DocStage.DataStage);
				}
			}
			else if (type == typeof(DataStageText))
			{
				foreach (DocStageEntity docStageEntity in DocStageEntityList)
				{
                    if (docStageEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocStageText> keyValuePair in docStageEntity.DocStageTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataStageText);
					}
				}
			}
			return retList;
		}

		private List<object> GetUserSegmentDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataUserSegment))
			{
				foreach (DocUserSegmentEntity docUserSegmentEntity in DocUserSegmentEntityList)
				{
                    if (docUserSegmentEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docUserSegmentEntity.DocUserSegment.DataUserSegment);
				}
			}
			else if (type == typeof(DataUserSegmentText))
			{
				foreach (DocUserSegmentEntity docUserSegmentEntity in DocUserSegmentEntityList)
				{
                    if (docUserSegmentEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					foreach (KeyValuePair<LanguageCode, DocUserSegmentText> keyValuePair in docUserSegmentEntity.DocUserSegmentTextDictionary)
					{
						retList.Add(keyValuePair.Value.DataUserSegmentText);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// A single row type with no text rows; the matching and multi-match design collectors
		/// below follow the same shape.
		/// </summary>
		private List<object> GetMultiPlayWinBonusRewardDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMultiPlayWinBonusReward))
			{
				foreach (DocMultiPlayWinBonusRewardEntity docMultiPlayWinBonusRewardEntity in DocMultiPlayWinBonusRewardEntityList)
				{
                    if (docMultiPlayWinBonusRewardEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMultiPlayWinBonusRewardEntity.DocMultiPlayWinBonusReward.DataMultiPlayWinBonusReward);
				}
			}
			return retList;
		}

		private List<object> GetMatchingDesignDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMatchingDesign))
			{
				foreach (DocMatchingDesignEntity docMatchingDesignEntity in DocMatchingDesignEntityList)
				{
                    if (docMatchingDesignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMatchingDesignEntity.DocMatchingDesign.DataMatchingDesign);
				}
			}
			return retList;
		}

		private List<object> GetMultiMatchDesignDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataMultiMatchDesign))
			{
				foreach (DocMultiMatchDesignEntity docMultiMatchDesignEntity in DocMultiMatchDesignEntityList)
				{
                    if (docMultiMatchDesignEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docMultiMatchDesignEntity.DocMultiMatchDesign.DataMultiMatchDesign);
				}
			}
			return retList;
		}


		/// <summary>
		/// Season reward rows are flattened from each BaseData season's reward list; seasons have
		/// no text rows here.
		/// </summary>
		private List<object> GetSeasonDataList(Type type)
		{
			List<object> retList = new List<object>();
			if (type == typeof(DataSeason))
			{
				foreach (DocSeasonEntity docSeasonEntity in DocSeasonEntityList)
				{
                    if (docSeasonEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.Add(docSeasonEntity.DocSeason.DataSeason);
				}
			}
			else if (type == typeof(DataSeasonReward))
			{
				foreach (DocSeasonEntity docSeasonEntity in DocSeasonEntityList)
				{
                    if (docSeasonEntity.DataStatusCode != DataStatusCode.BaseData)
                    {
                        continue;
                    }
					retList.AddRange(docSeasonEntity.DocSeason.DataSeasonRewardList);
				}
			}
			return retList;
		}


		/// <summary>
		/// True when the document's own flag is set or any entity in any of the 40 lists reports
		/// Modified. The || chain stops at the first hit and each Find stops at the first modified
		/// entity, so only a clean document pays for a full pass over every entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override bool Modified
		{
			get
			{
				if (base.Modified ||
					DocActionSkillEntityList.Find(docActionSkillEntity => docActionSkillEntity.Modified) != null ||
					DocAiTableEntityList.Find(docAiTableEntity => docAiTableEntity.Modified) != null ||
				    DocBannerEntityList.Find(docBannerEntity => docBannerEntity.Modified) != null ||
				    DocCampaignEntityList.Find(docCampaignEntity => docCampaignEntity.Modified) != null ||
					DocCheckPointEntityList.Find(docCheckPointEntity => docCheckPointEntity.Modified) != null ||
					DocCheckPointItemEntityList.Find(docCheckPointItemEntity => docCheckPointItemEntity.Modified) != null ||
					DocCourseEntityList.Find(docCourseEntity => docCourseEntity.Modified) != null ||
					DocEntryRuleEntityList.Find(docEntryRuleEntity => docEntryRuleEntity.Modified) != null ||
				    DocEvolutionBranchEntityList.Find(docEvolutionBranchEntity => docEvolutionBranchEntity.Modified) != null ||
                    DocEvolutionGoodsEntityList.Find(docEvolutionGoodsEntity => docEvolutionGoodsEntity.Modified) != null ||
                    DocEvolutionLineEntityList.Find(docEvolutionLineEntity => docEvolutionLineEntity.Modified) != null ||
                    DocExpTableEntityList.Find(docExpTableEntity => docExpTableEntity.Modified) != null ||
                    DocGachaEntityList.Find(docGachaEntity => docGachaEntity.Modified) != null ||
                    DocGameBalanceEntityList.Find(docGameBalanceEntity => docGameBalanceEntity.Modified) != null ||
                    DocGameDesignEntityList.Find(docGameDesignEntity => docGameDesignEntity.Modified) != null ||
                    DocInviteFriendEntityList.Find(docInviteFriendEntity => docInviteFriendEntity.Modified) != null ||
                    DocItemEntityList.Find(docItemEntity => docItemEntity.Modified) != null ||
                    DocItemShopEntityList.Find(docItemShopEntity => docItemShopEntity.Modified) != null ||
                    DocLandformEntityList.Find(docLandformEntity => docLandformEntity.Modified) != null ||
                    DocLeaderSkillEntityList.Find(docLeaderSkillEntity => docLeaderSkillEntity.Modified) != null ||
                    DocLoginBonusEntityList.Find(docLoginBonusEntity => docLoginBonusEntity.Modified) != null ||
                    DocMailEntityList.Find(docMailEntity => docMailEntity.Modified) != null ||
                    DocMarqueeEntityList.Find(docMarqueeEntity => docMarqueeEntity.Modified) != null ||
                    DocMedalShopItemEntityList.Find(docMedalShopItemEntity => docMedalShopItemEntity.Modified) != null ||
                    DocMissionEntityList.Find(docMissionEntity => docMissionEntity.Modified) != null ||
                    DocMonsterEntityList.Find(docMonsterEntity => docMonsterEntity.Modified) != null ||
                    DocPassiveSkillEntityList.Find(docPassiveSkillEntity => docPassiveSkillEntity.Modified) != null ||
                    DocRaceEntityList.Find(docRaceEntity => docRaceEntity.Modified) != null ||
                    DocRaceDesignEntityList.Find(docRaceDesignEntity => docRaceDesignEntity.Modified) != null ||
                    DocRaceSeriesEntityList.Find(docRaceSeriesEntity => docRaceSeriesEntity.Modified) != null ||
                    DocRewardEntityList.Find(docRewardEntity => docRewardEntity.Modified) != null ||
                    DocRewardBoxEntityList.Find(docRewardBoxEntity => docRewardBoxEntity.Modified) != null ||
                    DocRivalEntityList.Find(docRivalEntity => docRivalEntity.Modified) != null ||
                    DocSerialCodeEntityList.Find(docSerialCodeEntity => docSerialCodeEntity.Modified) != null ||
                    DocStageEntityList.Find(docStageEntity => docStageEntity.Modified) != null ||
                    DocUserSegmentEntityList.Find(docUserSegmentEntity => docUserSegmentEntity.Modified) != null ||
                    DocMultiPlayWinBonusRewardEntityList.Find(docMultiPlayWinBonusRewardEntity => docMultiPlayWinBonusRewardEntity.Modified) != null ||
                    DocMatchingDesignEntityList.Find(docMatchingDesignEntity => docMatchingDesignEntity.Modified) != null ||
                    DocMultiMatchDesignEntityList.Find(docMultiMatchDesignEntity => docMultiMatchDesignEntity.Modified) != null ||
                    DocSeasonEntityList.Find(docSeasonEntity => docSeasonEntity.Modified) != null)
				{
					return true;
				}

				return false;
			}
		}

		private void ResetModified(List<DocBase> docBaseList)
		{
			foreach (DocBase docBase in docBaseList)
			{
				docBase.ResetModified();
			}
		}

		/// <summary>
		/// Clears the change flag on the entities of all 40 lists through the base class's generic
		/// helper, then the document's own flag through base.ResetModified(). A list left out here
		/// would keep Modified returning true after a reset.
		/// </summary>
		public override void ResetModified()
		{
			base.ResetModified<DocActionSkillEntity>(DocActionSkillEntityList);
			base.ResetModified<DocAiTableEntity>(DocAiTableEntityList);
			base.ResetModified<DocBannerEntity>(DocBannerEntityList);
			base.ResetModified<DocCampaignEntity>(DocCampaignEntityList);
			base.ResetModified<DocCheckPointEntity>(DocCheckPointEntityList);
			base.ResetModified<DocCheckPointItemEntity>(DocCheckPointItemEntityList);
			base.ResetModified<DocCourseEntity>(DocCourseEntityList);
			base.ResetModified<DocEntryRuleEntity>(DocEntryRuleEntityList);
			base.ResetModified<DocEvolutionBranchEntity>(DocEvolutionBranchEntityList);
			base.ResetModified<DocEvolutionGoodsEntity>(DocEvolutionGoodsEntityList);
			base.ResetModified<DocEvolutionLineEntity>(DocEvolutionLineEntityList);
			base.ResetModified<DocExpTableEntity>(DocExpTableEntityList);
			base.ResetModified<DocGachaEntity>(DocGachaEntityList);
			base.ResetModified<DocGameBalanceEntity>(DocGameBalanceEntityList);
			base.ResetModified<DocGameDesignEntity>(DocGameDesignEntityList);
			base.ResetModified<DocInviteFriendEntity>(DocInviteFriendEntityList);
			base.ResetModified<DocItemEntity>(DocItemEntityList);
			base.ResetModified<DocItemShopEntity>(DocItemShopEntityList);
			base.ResetModified<DocLandformEntity>(DocLandformEntityList);
			base.ResetModified<DocLeaderSkillEntity>(DocLeaderSkillEntityList);
			base.ResetModified<DocLoginBonusEntity>(DocLoginBonusEntityList);
			base.ResetModified<DocMailEntity>(DocMailEntityList);
			base.ResetModified<DocMarqueeEntity>(DocMarqueeEntityList);
			base.ResetModified<DocMedalShopItemEntity>(DocMedalShopItemEntityList);
			base.ResetModified<DocMissionEntity>(DocMissionEntityList);
			base.ResetModified<DocMonsterEntity>(DocMonsterEntityList);
			base.ResetModified<DocSerialCodeEntity>(DocSerialCodeEntityList);
			base.ResetModified<DocStageEntity>(DocStageEntityList);
			base.ResetModified<DocRaceEntity>(DocRaceEntityList);
			base.ResetModified<DocRaceDesignEntity>(DocRaceDesignEntityList);
			base.ResetModified<DocRaceSeriesEntity>(DocRaceSeriesEntityList);
			base.ResetModified<DocRewardEntity>(DocRewardEntityList);
			base.ResetModified<DocRewardBoxEntity>(DocRewardBoxEntityList);
			base.ResetModified<DocRivalEntity>(DocRivalEntityList);
			base.ResetModified<DocPassiveSkillEntity>(DocPassiveSkillEntityList);
			base.ResetModified<DocUserSegmentEntity>(DocUserSegmentEntityList);
			base.ResetModified<DocMultiPlayWinBonusRewardEntity>(DocMultiPlayWinBonusRewardEntityList);
			base.ResetModified<DocMatchingDesignEntity>(DocMatchingDesignEntityList);
			base.ResetModified<DocMultiMatchDesignEntity>(DocMultiMatchDesignEntityList);
			base.ResetModified<DocSeasonEntity>(DocSeasonEntityList);
			base.ResetModified();
		}

		/// <summary>
		/// Returns null when the base Load yields no data document. Otherwise it finds the text
		/// files next to the data file that match &lt;basename&gt;-??.xml, loads each one, and
		/// builds the language list from the LanguageCode stored inside each file rather than from
		/// the file name. Save writes those files as &lt;basename&gt;-&lt;lowercase language
		/// code&gt;.xml. If no text file matches, the document ends up with no languages.
		/// </summary>
		public static DocMonsterDash Load(string filename)
		{
			DocMonsterDashData docMonsterDashData = Load<DocMonsterDashData>(filename);
			if (docMonsterDashData != null)
			{
				string directory = Path.GetDirectoryName(filename);
				string basename = Path.GetFileNameWithoutExtension(filename);
				// Only the data file's own directory is searched, not its subdirectories.
				string wildCardPattern = string.Format("{0}-??.xml", basename);
				string[] textFileNameList = Directory.GetFiles(directory, wildCardPattern, SearchOption.TopDirectoryOnly);
				List<LanguageCode> languageCodeList = new List<LanguageCode>();
				Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary = new Dictionary<LanguageCode, DocMonsterDashText>();
				foreach (string textfilename in textFileNameList)
				{
					DocMonsterDashText docMonsterDashText = Load<DocMonsterDashText>(textfilename);
					// Dictionary.Add throws ArgumentException if two files report the same
					// LanguageCode, so two text files for one language stop the load.
					docMonsterDashTextDictionary.Add(docMonsterDashText.LanguageCode, docMonsterDashText);
					languageCodeList.Add(docMonsterDashText.LanguageCode);
				}

				DocMonsterDash docMonsterDash = new DocMonsterDash();
				// The order of languages is the order in which Directory.GetFiles returned the
				// text files.
				docMonsterDash.LanguageCodeList = languageCodeList;
				// Every entity list is built here from the loaded data; before this call the new
				// document's lists are null.
				docMonsterDash.SetupEntity(docMonsterDashData, docMonsterDashTextDictionary);
				return docMonsterDash;
			}

			// Null tells the caller the data file did not load; no text file is read in that case.
			return null;
		}

		/// <summary>
		/// Rebuilds the saved form on every call. It makes a new data document and one new text
		/// document per entry of LanguageCodeList, fills them from the entity lists, and writes
		/// them as filename plus &lt;basename&gt;-&lt;lowercase language code&gt;.xml in the same
		/// directory. The type argument T is not used, and the method returns true once the write
		/// calls have been made.
		/// </summary>
		public override bool Save<T>(string filename)
		{
			// A fresh data document is filled on every save, so nothing left over from a previous
			// save is carried into the file.
			DocMonsterDashData docMonsterDashData = DocMonsterDashData.CreateNewDocument();
			Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary = new Dictionary<LanguageCode, DocMonsterDashText>();
			// This gives every listed language its own text document, which
			// UpdateDocMonsterDashText looks up by key and would otherwise fail to find.
			foreach (LanguageCode languageCode in LanguageCodeList)
			{
				docMonsterDashTextDictionary.Add(languageCode, DocMonsterDashText.CreateNewDocument(languageCode));
			}

			UpdateDocMonsterDashData(docMonsterDashData);
			UpdateDocMonsterDashText(docMonsterDashTextDictionary);

			// The data file is written before the text files, and all text documents are already
			// filled at this point.
			docMonsterDashData.Save<DocMonsterDashData>(filename);

			string directory = Path.GetDirectoryName(filename);
			string basename = Path.GetFileNameWithoutExtension(filename);
			foreach (KeyValuePair<LanguageCode, DocMonsterDashText> keyValuePair in docMonsterDashTextDictionary)
			{
				LanguageCode languageCode = keyValuePair.Key;
				DocMonsterDashText docMonsterDashText = keyValuePair.Value;
				// For a basename of master and a code whose ToString() is "Ja", the text file is
				// master-ja.xml. The ?? string.Empty guard covers the null that GetDirectoryName
				// returns for a root path.
				string textfilename = Path.Combine(directory ?? string.Empty, string.Format("{0}-{1}.xml", basename, languageCode.ToString().ToLower()));
				docMonsterDashText.Save<DocMonsterDashText>(textfilename);
			}
			return true;
		}

		/// <summary>
		/// The Update*Entity methods share one pattern. The data document gets a new list holding
		/// the wrapped record of every entity, in list order and regardless of DataStatusCode, so
		/// non-BaseData records are saved even though GetDataList never exports them.
		/// </summary>
		private void UpdateDocActionSkillEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocActionSkill> docActionSkillList = new List<DocActionSkill>();
			foreach (DocActionSkillEntity docActionSkillEntity in DocActionSkillEntityList)
			{
				docActionSkillList.Add(docActionSkillEntity.DocActionSkill);
			}
			docMonsterDashData.DocActionSkillList = docActionSkillList;
		}

		private void UpdateDocAiTableEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocAiTable> docAiTableList = new List<DocAiTable>();
			foreach (DocAiTableEntity docAiTableEntity in DocAiTableEntityList)
			{
				docAiTableList.Add(docAiTableEntity.DocAiTable);
			}
			docMonsterDashData.DocAiTableList = docAiTableList;
		}

		private void UpdateDocBannerEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocBanner> docBannerList = new List<DocBanner>();
			foreach (DocBannerEntity docBannerEntity in DocBannerEntityList)
			{
				docBannerList.Add(docBannerEntity.DocBanner);
			}
			docMonsterDashData.DocBannerList = docBannerList;
		}

		private void UpdateDocCampaignEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocCampaign> docCampaignList = new List<DocCampaign>();
			foreach (DocCampaignEntity docCampaignEntity in DocCampaignEntityList)
			{
				docCampaignList.Add(docCampaignEntity.DocCampaign);
			}
			docMonsterDashData.DocCampaignList = docCampaignList;
		}

		/// <summary>
		/// Pieces from all checkpoints are merged into one list next to the checkpoint list; on
		/// load DocCheckPointEntity.SetupEntity receives both lists and regroups them.
		/// </summary>
		private void UpdateDocCheckPointEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocCheckPoint> docCheckPointList = new List<DocCheckPoint>();
			List<DocCheckPointPiece> docCheckPointPieceList = new List<DocCheckPointPiece>();
			foreach (DocCheckPointEntity docCheckPointEntity in DocCheckPointEntityList)
			{
				docCheckPointList.Add(docCheckPointEntity.DocCheckPoint);
				// Pieces of the first checkpoint come first, then those of the second, and so on,
				// keeping each checkpoint's own piece order.
				docCheckPointPieceList.AddRange(docCheckPointEntity.DocCheckPointPieceList);
			}
			docMonsterDashData.DocCheckPointList = docCheckPointList;
			docMonsterDashData.DocCheckPointPieceList = docCheckPointPieceList;
		}

		private void UpdateDocCheckPointItemEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocCheckPointItem> docCheckPointItemList = new List<DocCheckPointItem>();
			foreach (DocCheckPointItemEntity docCheckPointItemEntity in DocCheckPointItemEntityList)
			{
				docCheckPointItemList.Add(docCheckPointItemEntity.DocCheckPointItem);
			}
			docMonsterDashData.DocCheckPointItemList = docCheckPointItemList;
		}

		private void UpdateDocCourseEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocCourse> docCourseList = new List<DocCourse>();
			foreach (DocCourseEntity docCourseEntity in DocCourseEntityList)
			{
				docCourseList.Add(docCourseEntity.DocCourse);
			}
			docMonsterDashData.DocCourseList = docCourseList;
		}

		private void UpdateDocEntryRuleEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocEntryRule> docEntryRuleList = new List<DocEntryRule>();
			foreach (DocEntryRuleEntity docEntryRuleEntity in DocEntryRuleEntityList)
			{
				docEntryRuleList.Add(docEntryRuleEntity.DocEntryRule);
			}
			docMonsterDashData.DocEntryRuleList = docEntryRuleList;
		}

		private void UpdateDocEvolutionBranchEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocEvolutionBranch> docEvolutionBranchList = new List<DocEvolutionBranch>();
			foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in DocEvolutionBranchEntityList)
			{
				docEvolutionBranchList.Add(docEvolutionBranchEntity.DocEvolutionBranch);
			}
			docMonsterDashData.DocEvolutionBranchList = docEvolutionBranchList;
		}

        private void UpdateDocEvolutionGoodsEntity(DocMonsterDashData docMonsterDashData)
        {
            List<DocEvolutionGoods> docEvolutionGoodsList = new List<DocEvolutionGoods>();
            foreach (DocEvolutionGoodsEntity docEvolutionGoodsEntity in DocEvolutionGoodsEntityList)
            {
                docEvolutionGoodsList.Add(docEvolutionGoodsEntity.DocEvolutionGoods);
            }
            docMonsterDashData.DocEvolutionGoodsList = docEvolutionGoodsList;
        }

        private void UpdateDocEvolutionLineEntity(DocMonsterDashData docMonsterDashData)
        {
            List<DocEvolutionLine> docEvolutionLineList = new List<DocEvolutionLine>();
            foreach (DocEvolutionLineEntity docEvolutionLineEntity in DocEvolutionLineEntityList)
            {
                docEvolutionLineList.Add(docEvolutionLineEntity.DocEvolutionLine);
            }
            docMonsterDashData.DocEvolutionLineList = docEvolutionLineList;
        }

		/// <summary>
		/// Levels from all exp tables are merged into one list beside the table list and handed
		/// back to DocExpTableEntity.SetupEntity on load.
		/// </summary>
		private void UpdateDocExpTableEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocExpTable> docExpTableList = new List<DocExpTable>();
			List<DocExpTableLevel> docExpTableLevelList = new List<DocExpTableLevel>();
			foreach (DocExpTableEntity docExpTableEntity in DocExpTableEntityList)
			{
				docExpTableList.Add(docExpTableEntity.DocExpTable);
				docExpTableLevelList.AddRange(docExpTableEntity.DocExpTableLevelList);
			}
			docMonsterDashData.DocExpTableList = docExpTableList;
			docMonsterDashData.DocExpTableLevelList = docExpTableLevelList;
		}

		/// <summary>
		/// Groups from all gachas are merged into one list; on load it becomes the third argument
		/// of DocGachaEntity.SetupEntity.
		/// </summary>
		private void UpdateDocGachaEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocGacha> docGachaList = new List<DocGacha>();
			List<DocGachaMonsterGroup> docGachaMonsterGroupList = new List<DocGachaMonsterGroup>();
			foreach (DocGachaEntity docGachaEntity in DocGachaEntityList)
			{
				docGachaList.Add(docGachaEntity.DocGacha);
				// コモンモンスターグループIDはエディター上ではマスターデータに保存しないが追加しないように気を付ける
				docGachaEntity.DocGachaMonsterGroupList.ForEach(docGachaMonsterGroup => { if (docGachaMonsterGroup.MonsterGroupId != DocGachaMonsterGroup.OTHERS_MONSTER_GROUP_ID) { docGachaMonsterGroupList.Add(docGachaMonsterGroup); } });
			}
			// Both lists replace whatever the fresh data document held.
			docMonsterDashData.DocGachaList = docGachaList;
			docMonsterDashData.DocGachaMonsterGroupList = docGachaMonsterGroupList;
		}

		private void UpdateDocGameBalanceEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocGameBalance> docGameBalanceList = new List<DocGameBalance>();
			foreach (DocGameBalanceEntity docGameBalanceEntity in DocGameBalanceEntityList)
			{
				docGameBalanceList.Add(docGameBalanceEntity.DocGameBalance);
			}
			docMonsterDashData.DocGameBalanceList = docGameBalanceList;
		}

		private void UpdateDocGameDesignEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocGameDesign> docGameDesignList = new List<DocGameDesign>();
			foreach (DocGameDesignEntity docGameDesignEntity in DocGameDesignEntityList)
			{
				docGameDesignList.Add(docGameDesignEntity.DocGameDesign);
			}
			docMonsterDashData.DocGameDesignList = docGameDesignList;
		}

		private void UpdateDocInviteFriendEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocInviteFriend> docInviteFriendList = new List<DocInviteFriend>();
			foreach (DocInviteFriendEntity docInviteFriendEntity in DocInviteFriendEntityList)
			{
				docInviteFriendList.Add(docInviteFriendEntity.DocInviteFriend);
			}
			docMonsterDashData.DocInviteFriendList = docInviteFriendList;
		}

		private void UpdateDocItemEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocItem> docItemList = new List<DocItem>();
			foreach (DocItemEntity docItemEntity in DocItemEntityList)
			{
				docItemList.Add(docItemEntity.DocItem);
			}
			docMonsterDashData.DocItemList = docItemList;
		}

		private void UpdateDocItemShopEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocItemShop> docItemShopList = new List<DocItemShop>();
			foreach (DocItemShopEntity docItemShopEntity in DocItemShopEntityList)
			{
				docItemShopList.Add(docItemShopEntity.DocItemShop);
			}
			docMonsterDashData.DocItemShopList = docItemShopList;
		}

		private void UpdateDocLandformEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocLandform> docLandformList = new List<DocLandform>();
			foreach (DocLandformEntity docLandformEntity in DocLandformEntityList)
			{
				docLandformList.Add(docLandformEntity.DocLandform);
			}
			docMonsterDashData.DocLandformList = docLandformList;
		}

		private void UpdateDocLeaderSkillEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocLeaderSkill> docLeaderSkillList = new List<DocLeaderSkill>();
			foreach (DocLeaderSkillEntity docLeaderSkillEntity in DocLeaderSkillEntityList)
			{
				docLeaderSkillList.Add(docLeaderSkillEntity.DocLeaderSkill);
			}
			docMonsterDashData.DocLeaderSkillList = docLeaderSkillList;
		}

		private void UpdateDocLoginBonusEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocLoginBonus> docLoginBonusList = new List<DocLoginBonus>();
			foreach (DocLoginBonusEntity docLoginBonusEntity in DocLoginBonusEntityList)
			{
				docLoginBonusList.Add(docLoginBonusEntity.DocLoginBonus);
			}
			docMonsterDashData.DocLoginBonusList = docLoginBonusList;
		}

		private void UpdateDocMailEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMail> docMailList = new List<DocMail>();
			foreach (DocMailEntity docMailEntity in DocMailEntityList)
			{
				docMailList.Add(docMailEntity.DocMail);
			}
			docMonsterDashData.DocMailList = docMailList;
		}

		private void UpdateDocMarqueeEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMarquee> docMarqueeList = new List<DocMarquee>();
			foreach (DocMarqueeEntity docMarqueeEntity in DocMarqueeEntityList)
			{
				docMarqueeList.Add(docMarqueeEntity.DocMarquee);
			}
			docMonsterDashData.DocMarqueeList = docMarqueeList;
		}

		private void UpdateDocMedalShopItemEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMedalShopItem> docMedalShopItemList = new List<DocMedalShopItem>();
			foreach (DocMedalShopItemEntity docMedalShopItemEntity in DocMedalShopItemEntityList)
			{
				docMedalShopItemList.Add(docMedalShopItemEntity.DocMedalShopItem);
			}
			docMonsterDashData.DocMedalShopItemList = docMedalShopItemList;
		}

		private void UpdateDocMissionEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMission> docMissionList = new List<DocMission>();
			foreach (DocMissionEntity docMissionEntity in DocMissionEntityList)
			{
				docMissionList.Add(docMissionEntity.DocMission);
			}
			docMonsterDashData.DocMissionList = docMissionList;
		}

		private void UpdateDocMonsterEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMonster> docMonsterList = new List<DocMonster>();
			foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
			{
				docMonsterList.Add(docMonsterEntity.DocMonster);
			}
			docMonsterDashData.DocMonsterList = docMonsterList;
		}

        private void UpdateDocPassiveSkillEntity(DocMonsterDashData docMonsterDashData)
        {
            List<DocPassiveSkill> docPassiveSkillList = new List<DocPassiveSkill>();
            foreach (DocPassiveSkillEntity docPassiveSkillEntity in DocPassiveSkillEntityList)
            {
                docPassiveSkillList.Add(docPassiveSkillEntity.DocPassiveSkill);
            }
            docMonsterDashData.DocPassiveSkillList = docPassiveSkillList;
        }

		/// <summary>
		/// Rivals from all races are merged into one list, and DocRaceEntity.SetupEntity receives
		/// it again on load.
		/// </summary>
		private void UpdateDocRaceEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocRace> docRaceList = new List<DocRace>();
			List<DocRaceRival> docRaceRivalList = new List<DocRaceRival>();
			foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
			{
				docRaceList.Add(docRaceEntity.DocRace);
				docRaceRivalList.AddRange(docRaceEntity.DocRaceRivalList);
			}
			docMonsterDashData.DocRaceList = docRaceList;
			docMonsterDashData.DocRaceRivalList = docRaceRivalList;
		}

		private void UpdateDocRaceDesignEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocRaceDesign> docRaceDesignList = new List<DocRaceDesign>();
			foreach (DocRaceDesignEntity docRaceDesignEntity in DocRaceDesignEntityList)
			{
				docRaceDesignList.Add(docRaceDesignEntity.DocRaceDesign);
			}
			docMonsterDashData.DocRaceDesignList = docRaceDesignList;
		}

		private void UpdateDocRaceSeriesEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocRaceSeries> docRaceSeriesList = new List<DocRaceSeries>();
			foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
			{
				docRaceSeriesList.Add(docRaceSeriesEntity.DocRaceSeries);
			}
			docMonsterDashData.DocRaceSeriesList = docRaceSeriesList;
		}

		private void UpdateDocRewardEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocReward> docRewardList = new List<DocReward>();
			foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
			{
				docRewardList.Add(docRewardEntity.DocReward);
			}
			docMonsterDashData.DocRewardList = docRewardList;
		}

		private void UpdateDocRewardBoxEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocRewardBox> docRewardBoxList = new List<DocRewardBox>();
			foreach (DocRewardBoxEntity docRewardBoxEntity in DocRewardBoxEntityList)
			{
				docRewardBoxList.Add(docRewardBoxEntity.DocRewardBox);
			}
			docMonsterDashData.DocRewardBoxList = docRewardBoxList;
		}

		/// <summary>
		/// Rival monsters from all rivals are merged into one list, and DocRivalEntity.SetupEntity
		/// receives it again on load.
		/// </summary>
		private void UpdateDocRivalEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocRival> docRivalList = new List<DocRival>();
			List<DocRivalMonster> docRivalMonsterList = new List<DocRivalMonster>();
			foreach (DocRivalEntity docRivalEntity in DocRivalEntityList)
			{
				docRivalList.Add(docRivalEntity.DocRival);
				docRivalMonsterList.AddRange(docRivalEntity.DocRivalMonsterList);
			}
			docMonsterDashData.DocRivalList = docRivalList;
			docMonsterDashData.DocRivalMonsterList = docRivalMonsterList;
		}

		private void UpdateDocSerialCodeEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocSerialCode> docSerialCodeList = new List<DocSerialCode>();
			foreach (DocSerialCodeEntity docSerialCodeEntity in DocSerialCodeEntityList)
			{
				docSerialCodeList.Add(docSerialCodeEntity.DocSerialCode);
			}
			docMonsterDashData.DocSerialCodeList = docSerialCodeList;
		}

		private void UpdateDocStageEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocStage> docStageList = new List<DocStage>();
			foreach (DocStageEntity docStageEntity in DocStageEntityList)
			{
				docStageList.Add(docStageEntity.DocStage);
			}
			docMonsterDashData.DocStageList = docStageList;
		}

		private void UpdateDocUserSegmentEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocUserSegment> docUserSegmentList = new List<DocUserSegment>();
			foreach (DocUserSegmentEntity docUserSegmentEntity in DocUserSegmentEntityList)
			{
				docUserSegmentList.Add(docUserSegmentEntity.DocUserSegment);
			}
			docMonsterDashData.DocUserSegmentList = docUserSegmentList;
		}

		private void UpdateDocMultiPlayWinBonusRewardEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMultiPlayWinBonusReward> docMultiPlayWinBonusRewardList = new List<DocMultiPlayWinBonusReward>();
			foreach (DocMultiPlayWinBonusRewardEntity docMultiPlayWinBonusRewardEntity in DocMultiPlayWinBonusRewardEntityList)
			{
				docMultiPlayWinBonusRewardList.Add(docMultiPlayWinBonusRewardEntity.DocMultiPlayWinBonusReward);
			}
			docMonsterDashData.DocMultiPlayWinBonusRewardList = docMultiPlayWinBonusRewardList;
		}

		private void UpdateDocMatchingDesignEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMatchingDesign> docMatchingDesignList = new List<DocMatchingDesign>();
			foreach (DocMatchingDesignEntity docMatchingDesignEntity in DocMatchingDesignEntityList)
			{
				docMatchingDesignList.Add(docMatchingDesignEntity.DocMatchingDesign);
			}
			docMonsterDashData.DocMatchingDesignList = docMatchingDesignList;
		}

		private void UpdateDocMultiMatchDesignEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocMultiMatchDesign> docMultiMatchDesignList = new List<DocMultiMatchDesign>();
			foreach (DocMultiMatchDesignEntity docMultiMatchDesignEntity in DocMultiMatchDesignEntityList)
			{
				docMultiMatchDesignList.Add(docMultiMatchDesignEntity.DocMultiMatchDesign);
			}
			docMonsterDashData.DocMultiMatchDesignList = docMultiMatchDesignList;
		}


		/// <summary>
		/// Seasons are saved in list order with no child list, although each DocSeason exposes its
		/// reward rows for export.
		/// </summary>
		private void UpdateDocSeasonEntity(DocMonsterDashData docMonsterDashData)
		{
			List<DocSeason> docSeasonList = new List<DocSeason>();
			foreach (DocSeasonEntity docSeasonEntity in DocSeasonEntityList)
			{
				docSeasonList.Add(docSeasonEntity.DocSeason);
			}
			docMonsterDashData.DocSeasonList = docSeasonList;
		}


		/// <summary>
		/// Each call sets only its own list properties on docMonsterDashData and reads nothing
		/// another call writes, so the order of the calls does not change the saved data.
		/// </summary>
		private void UpdateDocMonsterDashData(DocMonsterDashData docMonsterDashData)
		{
			UpdateDocActionSkillEntity(docMonsterDashData);
			UpdateDocAiTableEntity(docMonsterDashData);
			UpdateDocBannerEntity(docMonsterDashData);
			UpdateDocCampaignEntity(docMonsterDashData);
			UpdateDocCheckPointEntity(docMonsterDashData);
			UpdateDocCheckPointItemEntity(docMonsterDashData);
			UpdateDocCourseEntity(docMonsterDashData);
			UpdateDocEntryRuleEntity(docMonsterDashData);
			UpdateDocEvolutionBranchEntity(docMonsterDashData);
            UpdateDocEvolutionGoodsEntity(docMonsterDashData);
            UpdateDocEvolutionLineEntity(docMonsterDashData);
			UpdateDocExpTableEntity(docMonsterDashData);
			UpdateDocGachaEntity(docMonsterDashData);
			UpdateDocGameBalanceEntity(docMonsterDashData);
			UpdateDocGameDesignEntity(docMonsterDashData);
			UpdateDocInviteFriendEntity(docMonsterDashData);
			UpdateDocItemEntity(docMonsterDashData);
			UpdateDocItemShopEntity(docMonsterDashData);
			UpdateDocLandformEntity(docMonsterDashData);
			UpdateDocLeaderSkillEntity(docMonsterDashData);
			UpdateDocLoginBonusEntity(docMonsterDashData);
			UpdateDocMailEntity(docMonsterDashData);
			UpdateDocMarqueeEntity(docMonsterDashData);
			UpdateDocMedalShopItemEntity(docMonsterDashData);
			UpdateDocMissionEntity(docMonsterDashData);
			UpdateDocMonsterEntity(docMonsterDashData);
            UpdateDocPassiveSkillEntity(docMonsterDashData);
			UpdateDocRaceEntity(docMonsterDashData);
			UpdateDocRaceDesignEntity(docMonsterDashData);
			UpdateDocRaceSeriesEntity(docMonsterDashData);
			UpdateDocRewardEntity(docMonsterDashData);
			UpdateDocRewardBoxEntity(docMonsterDashData);
			UpdateDocRivalEntity(docMonsterDashData);
			UpdateDocSerialCodeEntity(docMonsterDashData);
			UpdateDocStageEntity(docMonsterDashData);
			UpdateDocUserSegmentEntity(docMonsterDashData);
			UpdateDocMultiPlayWinBonusRewardEntity(docMonsterDashData);
			UpdateDocMatchingDesignEntity(docMonsterDashData);
			UpdateDocMultiMatchDesignEntity(docMonsterDashData);
			UpdateDocMultiMatchDesignEntity(docMonsterDashData);
			UpdateDocSeasonEntity(docMonsterDashData);
		}

		/// <summary>
		/// The Update*Text methods share one pattern. For one language they collect each entity's
		/// text in list order, so the i-th text lines up with the i-th record that the matching
		/// Update*Entity method saves.
		/// </summary>
		private void UpdateDocActionSkillText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocActionSkillText> docActionSkillTextList = new List<DocActionSkillText>();
			foreach (DocActionSkillEntity docActionSkillEntity in DocActionSkillEntityList)
			{
				// The indexer throws KeyNotFoundException if an entity has no text for
				// languageCode. That aborts Save before any file is written, because the text pass
				// runs before the first write.
				docActionSkillTextList.Add(docActionSkillEntity.DocActionSkillTextDictionary[languageCode]);
			}
			docMonsterDashText.DocActionSkillTextList = docActionSkillTextList;
		}

		private void UpdateDocAiTableText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocAiTableText> docAiTableTextList = new List<DocAiTableText>();
			foreach (DocAiTableEntity docAiTableEntity in DocAiTableEntityList)
			{
				docAiTableTextList.Add(docAiTableEntity.DocAiTableTextDictionary[languageCode]);
			}
			docMonsterDashText.DocAiTableTextList = docAiTableTextList;
		}

		private void UpdateDocBannerText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocBannerText> docBannerTextList = new List<DocBannerText>();
			foreach (DocBannerEntity docBannerEntity in DocBannerEntityList)
			{
				docBannerTextList.Add(docBannerEntity.DocBannerTextDictionary[languageCode]);
			}
			docMonsterDashText.DocBannerTextList = docBannerTextList;
		}

		private void UpdateDocCampaignText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocCampaignText> docCampaignTextList = new List<DocCampaignText>();
			foreach (DocCampaignEntity docCampaignEntity in DocCampaignEntityList)
			{
				docCampaignTextList.Add(docCampaignEntity.DocCampaignTextDictionary[languageCode]);
			}
			docMonsterDashText.DocCampaignTextList = docCampaignTextList;
		}

		private void UpdateDocCheckPointItemText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocCheckPointItemText> docCheckPointItemTextList = new List<DocCheckPointItemText>();
			foreach (DocCheckPointItemEntity docCheckPointItemEntity in DocCheckPointItemEntityList)
			{
				docCheckPointItemTextList.Add(docCheckPointItemEntity.DocCheckPointItemTextDictionary[languageCode]);
			}
			docMonsterDashText.DocCheckPointItemTextList = docCheckPointItemTextList;
		}

		private void UpdateDocCourseText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocCourseText> docCourseTextList = new List<DocCourseText>();
			foreach (DocCourseEntity docCourseEntity in DocCourseEntityList)
			{
				docCourseTextList.Add(docCourseEntity.DocCourseTextDictionary[languageCode]);
			}
			docMonsterDashText.DocCourseTextList = docCourseTextList;
		}

		private void UpdateDocEntryRuleText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocEntryRuleText> docEntryRuleTextList = new List<DocEntryRuleText>();
			foreach (DocEntryRuleEntity docEntryRuleEntity in DocEntryRuleEntityList)
			{
				docEntryRuleTextList.Add(docEntryRuleEntity.DocEntryRuleTextDictionary[languageCode]);
			}
			docMonsterDashText.DocEntryRuleTextList = docEntryRuleTextList;
		}

		private void UpdateDocEvolutionBranchText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocEvolutionBranchText> docEvolutionBranchTextList = new List<DocEvolutionBranchText>();
			foreach (DocEvolutionBranchEntity docEvolutionBranchEntity in DocEvolutionBranchEntityList)
			{
				docEvolutionBranchTextList.Add(docEvolutionBranchEntity.DocEvolutionBranchTextDictionary[languageCode]);
			}
			docMonsterDashText.DocEvolutionBranchTextList = docEvolutionBranchTextList;
		}

        private void UpdateDocEvolutionGoodsText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
        {
            List<DocEvolutionGoodsText> docEvolutionGoodsTextList = new List<DocEvolutionGoodsText>();
            foreach (DocEvolutionGoodsEntity docEvolutionGoodsEntity in DocEvolutionGoodsEntityList)
            {
                docEvolutionGoodsTextList.Add(docEvolutionGoodsEntity.DocEvolutionGoodsTextDictionary[languageCode]);
            }
            docMonsterDashText.DocEvolutionGoodsTextList = docEvolutionGoodsTextList;
        }

        private void UpdateDocEvolutionLineText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
        {
            List<DocEvolutionLineText> docEvolutionLineTextList = new List<DocEvolutionLineText>();
            foreach (DocEvolutionLineEntity docEvolutionLineEntity in DocEvolutionLineEntityList)
            {
                docEvolutionLineTextList.Add(docEvolutionLineEntity.DocEvolutionLineTextDictionary[languageCode]);
            }
            docMonsterDashText.DocEvolutionLineTextList = docEvolutionLineTextList;
        }

		private void UpdateDocGachaText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocGachaText> docGachaTextList = new List<DocGachaText>();
			foreach (DocGachaEntity docGachaEntity in DocGachaEntityList)
			{
				docGachaTextList.Add(docGachaEntity.DocGachaTextDictionary[languageCode]);
			}
			docMonsterDashText.DocGachaTextList = docGachaTextList;
		}

		/// <summary>
		/// The seeded game balance record also needs a text for every listed language, or this
		/// lookup throws during Save.
		/// </summary>
		private void UpdateDocGameBalanceText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocGameBalanceText> docGameBalanceTextList = new List<DocGameBalanceText>();
			foreach (DocGameBalanceEntity docGameBalanceEntity in DocGameBalanceEntityList)
			{
				docGameBalanceTextList.Add(docGameBalanceEntity.DocGameBalanceTextDictionary[languageCode]);
			}
			docMonsterDashText.DocGameBalanceTextList = docGameBalanceTextList;
		}

		private void UpdateDocGameDesignText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocGameDesignText> docGameDesignTextList = new List<DocGameDesignText>();
			foreach (DocGameDesignEntity docGameDesignEntity in DocGameDesignEntityList)
			{
				docGameDesignTextList.Add(docGameDesignEntity.DocGameDesignTextDictionary[languageCode]);
			}
			docMonsterDashText.DocGameDesignTextList = docGameDesignTextList;
		}

		private void UpdateDocInviteFriendText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocInviteFriendText> docInviteFriendTextList = new List<DocInviteFriendText>();
			foreach (DocInviteFriendEntity docInviteFriendEntity in DocInviteFriendEntityList)
			{
				docInviteFriendTextList.Add(docInviteFriendEntity.DocInviteFriendTextDictionary[languageCode]);
			}
			docMonsterDashText.DocInviteFriendTextList = docInviteFriendTextList;
		}

		private void UpdateDocItemText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocItemText> docItemTextList = new List<DocItemText>();
			foreach (DocItemEntity docItemEntity in DocItemEntityList)
			{
				docItemTextList.Add(docItemEntity.DocItemTextDictionary[languageCode]);
			}
			docMonsterDashText.DocItemTextList = docItemTextList;
		}

		private void UpdateDocItemShopText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocItemShopText> docItemShopTextList = new List<DocItemShopText>();
			foreach (DocItemShopEntity docItemShopEntity in DocItemShopEntityList)
			{
				docItemShopTextList.Add(docItemShopEntity.DocItemShopTextDictionary[languageCode]);
			}
			docMonsterDashText.DocItemShopTextList = docItemShopTextList;
		}

		private void UpdateDocLandformText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocLandformText> docLandformTextList = new List<DocLandformText>();
			foreach (DocLandformEntity docLandformEntity in DocLandformEntityList)
			{
				docLandformTextList.Add(docLandformEntity.DocLandformTextDictionary[languageCode]);
			}
			docMonsterDashText.DocLandformTextList = docLandformTextList;
		}

		private void UpdateDocLeaderSkillText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocLeaderSkillText> docLeaderSkillTextList = new List<DocLeaderSkillText>();
			foreach (DocLeaderSkillEntity docLeaderSkillEntity in DocLeaderSkillEntityList)
			{
				docLeaderSkillTextList.Add(docLeaderSkillEntity.DocLeaderSkillTextDictionary[languageCode]);
			}
			docMonsterDashText.DocLeaderSkillTextList = docLeaderSkillTextList;
		}

		private void UpdateDocLoginBonusText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocLoginBonusText> docLoginBonusTextList = new List<DocLoginBonusText>();
			foreach (DocLoginBonusEntity docLoginBonusEntity in DocLoginBonusEntityList)
			{
				docLoginBonusTextList.Add(docLoginBonusEntity.DocLoginBonusTextDictionary[languageCode]);
			}
			docMonsterDashText.DocLoginBonusTextList = docLoginBonusTextList;
		}

		private void UpdateDocMailText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMailText> docMailTextList = new List<DocMailText>();
			foreach (DocMailEntity docMailEntity in DocMailEntityList)
			{
				docMailTextList.Add(docMailEntity.DocMailTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMailTextList = docMailTextList;
		}

		private void UpdateDocMarqueeText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMarqueeText> docMarqueeTextList = new List<DocMarqueeText>();
			foreach (DocMarqueeEntity docMarqueeEntity in DocMarqueeEntityList)
			{
				docMarqueeTextList.Add(docMarqueeEntity.DocMarqueeTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMarqueeTextList = docMarqueeTextList;
		}

		private void UpdateDocMedalShopItemText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMedalShopItemText> docMedalShopItemTextList = new List<DocMedalShopItemText>();
			foreach (DocMedalShopItemEntity docMedalShopItemEntity in DocMedalShopItemEntityList)
			{
				docMedalShopItemTextList.Add(docMedalShopItemEntity.DocMedalShopItemTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMedalShopItemTextList = docMedalShopItemTextList;
		}

		private void UpdateDocMissionText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMissionText> docMissionTextList = new List<DocMissionText>();
			foreach (DocMissionEntity docMissionEntity in DocMissionEntityList)
			{
				docMissionTextList.Add(docMissionEntity.DocMissionTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMissionTextList = docMissionTextList;
		}

		private void UpdateDocMonsterText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMonsterText> docMonsterTextList = new List<DocMonsterText>();
			foreach (DocMonsterEntity docMonsterEntity in DocMonsterEntityList)
			{
				docMonsterTextList.Add(docMonsterEntity.DocMonsterTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMonsterTextList = docMonsterTextList;
		}

        private void UpdateDocPassiveSkillText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
        {
            List<DocPassiveSkillText> docPassiveSkillTextList = new List<DocPassiveSkillText>();
            foreach (DocPassiveSkillEntity docPassiveSkillEntity in DocPassiveSkillEntityList)
            {
                docPassiveSkillTextList.Add(docPassiveSkillEntity.DocPassiveSkillTextDictionary[languageCode]);
            }
            docMonsterDashText.DocPassiveSkillTextList = docPassiveSkillTextList;
        }

		private void UpdateDocRaceText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRaceText> docRaceTextList = new List<DocRaceText>();
			foreach (DocRaceEntity docRaceEntity in DocRaceEntityList)
			{
				docRaceTextList.Add(docRaceEntity.DocRaceTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRaceTextList = docRaceTextList;
		}

		private void UpdateDocRaceDesignText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRaceDesignText> docRaceDesignTextList = new List<DocRaceDesignText>();
			foreach (DocRaceDesignEntity docRaceDesignEntity in DocRaceDesignEntityList)
			{
				docRaceDesignTextList.Add(docRaceDesignEntity.DocRaceDesignTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRaceDesignTextList = docRaceDesignTextList;
		}

		private void UpdateDocRaceSeriesText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRaceSeriesText> docRaceSeriesTextList = new List<DocRaceSeriesText>();
			foreach (DocRaceSeriesEntity docRaceSeriesEntity in DocRaceSeriesEntityList)
			{
				docRaceSeriesTextList.Add(docRaceSeriesEntity.DocRaceSeriesTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRaceSeriesTextList = docRaceSeriesTextList;
		}

		private void UpdateDocRewardText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRewardText> docRewardTextList = new List<DocRewardText>();
			foreach (DocRewardEntity docRewardEntity in DocRewardEntityList)
			{
				docRewardTextList.Add(docRewardEntity.DocRewardTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRewardTextList = docRewardTextList;
		}

		private void UpdateDocRewardBoxText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRewardBoxText> docRewardBoxTextList = new List<DocRewardBoxText>();
			foreach (DocRewardBoxEntity docRewardBoxEntity in DocRewardBoxEntityList)
			{
				docRewardBoxTextList.Add(docRewardBoxEntity.DocRewardBoxTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRewardBoxTextList = docRewardBoxTextList;
		}

		private void UpdateDocRivalText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocRivalText> docRivalTextList = new List<DocRivalText>();
			foreach (DocRivalEntity docRivalEntity in DocRivalEntityList)
			{
				docRivalTextList.Add(docRivalEntity.DocRivalTextDictionary[languageCode]);
			}
			docMonsterDashText.DocRivalTextList = docRivalTextList;
		}

		private void UpdateDocSerialCodeText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocSerialCodeText> docSerialCodeTextList = new List<DocSerialCodeText>();
			foreach (DocSerialCodeEntity docSerialCodeEntity in DocSerialCodeEntityList)
			{
				docSerialCodeTextList.Add(docSerialCodeEntity.DocSerialCodeTextDictionary[languageCode]);
			}
			docMonsterDashText.DocSerialCodeTextList = docSerialCodeTextList;
		}

		private void UpdateDocStageText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocStageText> docStageTextList = new List<DocStageText>();
			foreach (DocStageEntity docStageEntity in DocStageEntityList)
			{
				docStageTextList.Add(docStageEntity.DocStageTextDictionary[languageCode]);
			}
			docMonsterDashText.DocStageTextList = docStageTextList;
		}

		private void UpdateDocUserSegmentText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocUserSegmentText> docUserSegmentTextList = new List<DocUserSegmentText>();
			foreach (DocUserSegmentEntity docUserSegmentEntity in DocUserSegmentEntityList)
			{
				docUserSegmentTextList.Add(docUserSegmentEntity.DocUserSegmentTextDictionary[languageCode]);
			}
			docMonsterDashText.DocUserSegmentTextList = docUserSegmentTextList;
		}

		private void UpdateDocMatchingDesignText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMatchingDesignText> docMatchingDesignTextList = new List<DocMatchingDesignText>();
			foreach (DocMatchingDesignEntity docMatchingDesignEntity in DocMatchingDesignEntityList)
			{
				docMatchingDesignTextList.Add(docMatchingDesignEntity.DocMatchingDesignTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMatchingDesignTextList = docMatchingDesignTextList;
		}

		private void UpdateDocMultiMatchDesignText(LanguageCode languageCode, DocMonsterDashText docMonsterDashText)
		{
			List<DocMultiMatchDesignText> docMultiMatchDesignTextList = new List<DocMultiMatchDesignText>();
			foreach (DocMultiMatchDesignEntity docMultiMatchDesignEntity in DocMultiMatchDesignEntityList)
			{
				docMultiMatchDesignTextList.Add(docMultiMatchDesignEntity.DocMultiMatchDesignTextDictionary[languageCode]);
			}
			docMonsterDashText.DocMultiMatchDesignTextList = docMultiMatchDesignTextList;
		}


		/// <summary>
		/// Fills one text document per entry of LanguageCodeList. Every code must already have a
		/// document in the dictionary, which Save sets up before calling this. Checkpoint and exp
		/// table entities have no text dictionary and are not part of this pass.
		/// </summary>
		private void UpdateDocMonsterDashText(Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			foreach (LanguageCode languageCode in LanguageCodeList)
			{
				// Throws KeyNotFoundException if the dictionary lacks a listed language.
				DocMonsterDashText docMonsterDashText = docMonsterDashTextDictionary[languageCode];
				UpdateDocActionSkillText(languageCode, docMonsterDashText);
				UpdateDocAiTableText(languageCode, docMonsterDashText);
				UpdateDocBannerText(languageCode, docMonsterDashText);
				UpdateDocCampaignText(languageCode, docMonsterDashText);
				UpdateDocCheckPointItemText(languageCode, docMonsterDashText);
				UpdateDocCourseText(languageCode, docMonsterDashText);
				UpdateDocEntryRuleText(languageCode, docMonsterDashText);
				UpdateDocEvolutionBranchText(languageCode, docMonsterDashText);
                UpdateDocEvolutionGoodsText(languageCode, docMonsterDashText);
                UpdateDocEvolutionLineText(languageCode, docMonsterDashText);
				UpdateDocGachaText(languageCode, docMonsterDashText);
				UpdateDocGameBalanceText(languageCode, docMonsterDashText);
				UpdateDocGameDesignText(languageCode, docMonsterDashText);
				UpdateDocInviteFriendText(languageCode, docMonsterDashText);
				UpdateDocItemText(languageCode, docMonsterDashText);
				UpdateDocItemShopText(languageCode, docMonsterDashText);
				UpdateDocLandformText(languageCode, docMonsterDashText);
				UpdateDocLeaderSkillText(languageCode, docMonsterDashText);
				UpdateDocLoginBonusText(languageCode, docMonsterDashText);
				UpdateDocMailText(languageCode, docMonsterDashText);
				UpdateDocMarqueeText(languageCode, docMonsterDashText);
				UpdateDocMedalShopItemText(languageCode, docMonsterDashText);
				UpdateDocMissionText(languageCode, docMonsterDashText);
				UpdateDocMonsterText(languageCode, docMonsterDashText);
                UpdateDocPassiveSkillText(languageCode, docMonsterDashText);
				UpdateDocRaceText(languageCode, docMonsterDashText);
				UpdateDocRaceDesignText(languageCode, docMonsterDashText);
				UpdateDocRaceSeriesText(languageCode, docMonsterDashText);
				UpdateDocRewardText(languageCode, docMonsterDashText);
				UpdateDocRewardBoxText(languageCode, docMonsterDashText);
				UpdateDocRivalText(languageCode, docMonsterDashText);
				UpdateDocSerialCodeText(languageCode, docMonsterDashText);
				UpdateDocStageText(languageCode, docMonsterDashText);
				UpdateDocUserSegmentText(languageCode, docMonsterDashText);
				UpdateDocMatchingDesignText(languageCode, docMonsterDashText);
				UpdateDocMultiMatchDesignText(languageCode, docMonsterDashText);
			}
		}

		/// <summary>
		/// Replaces every entity list with one built by that kind's SetupEntity from the loaded
		/// data. Kinds with text receive the per-language text documents. Checkpoint and exp table
		/// receive their flat child lists instead, while gacha, race and rival receive both, so the
		/// flat lists written by the Update*Entity methods are regrouped under their owners.
		/// </summary>
		private void SetupEntity(DocMonsterDashData docMonsterDashData, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{

			DocActionSkillEntityList = DocActionSkillEntity.SetupEntity(docMonsterDashData.DocActionSkillList, docMonsterDashTextDictionary);
			DocAiTableEntityList = DocAiTableEntity.SetupEntity(docMonsterDashData.DocAiTableList, docMonsterDashTextDictionary);
			DocBannerEntityList = DocBannerEntity.SetupEntity(docMonsterDashData.DocBannerList, docMonsterDashTextDictionary);
			DocCampaignEntityList = DocCampaignEntity.SetupEntity(docMonsterDashData.DocCampaignList, docMonsterDashTextDictionary);
			// The second argument is the flat piece list that UpdateDocCheckPointEntity saved.
			DocCheckPointEntityList = DocCheckPointEntity.SetupEntity(docMonsterDashData.DocCheckPointList, docMonsterDashData.DocCheckPointPieceList);
			DocCheckPointItemEntityList = DocCheckPointItemEntity.SetupEntity(docMonsterDashData.DocCheckPointItemList, docMonsterDashTextDictionary);
			DocCourseEntityList = DocCourseEntity.SetupEntity(docMonsterDashData.DocCourseList, docMonsterDashTextDictionary);
			DocEntryRuleEntityList = DocEntryRuleEntity.SetupEntity(docMonsterDashData.DocEntryRuleList, docMonsterDashTextDictionary);
			DocEvolutionBranchEntityList = DocEvolutionBranchEntity.SetupEntity(docMonsterDashData.DocEvolutionBranchList, docMonsterDashTextDictionary);
            DocEvolutionGoodsEntityList = DocEvolutionGoodsEntity.SetupEntity(docMonsterDashData.DocEvolutionGoodsList, docMonsterDashTextDictionary);
            DocEvolutionLineEntityList = DocEvolutionLineEntity.SetupEntity(docMonsterDashData.DocEvolutionLineList, docMonsterDashTextDictionary);
			// The second argument is the flat level list that UpdateDocExpTableEntity saved.
			DocExpTableEntityList = DocExpTableEntity.SetupEntity(docMonsterDashData.DocExpTableList, docMonsterDashData.DocExpTableLevelList);
			// The flat group list comes last; the others group is absent from it because
			// UpdateDocGachaEntity never saves it.
			DocGachaEntityList = DocGachaEntity.SetupEntity(docMonsterDashData.DocGachaList, docMonsterDashTextDictionary, docMonsterDashData.DocGachaMonsterGroupList);
			DocGameBalanceEntityList = DocGameBalanceEntity.SetupEntity(docMonsterDashData.DocGameBalanceList, docMonsterDashTextDictionary);
			DocGameDesignEntityList = DocGameDesignEntity.SetupEntity(docMonsterDashData.DocGameDesignList, docMonsterDashTextDictionary);
			DocInviteFriendEntityList = DocInviteFriendEntity.SetupEntity(docMonsterDashData.DocInviteFriendList, docMonsterDashTextDictionary);
			DocItemEntityList = DocItemEntity.SetupEntity(docMonsterDashData.DocItemList, docMonsterDashTextDictionary);
			DocItemShopEntityList = DocItemShopEntity.SetupEntity(docMonsterDashData.DocItemShopList, docMonsterDashTextDictionary);
			DocLandformEntityList = DocLandformEntity.SetupEntity(docMonsterDashData.DocLandformList, docMonsterDashTextDictionary);
			DocLeaderSkillEntityList = DocLeaderSkillEntity.SetupEntity(docMonsterDashData.DocLeaderSkillList, docMonsterDashTextDictionary);
			DocLoginBonusEntityList = DocLoginBonusEntity.SetupEntity(docMonsterDashData.DocLoginBonusList, docMonsterDashTextDictionary);
			DocMailEntityList = DocMailEntity.SetupEntity(docMonsterDashData.DocMailList, docMonsterDashTextDictionary);
			DocMarqueeEntityList = DocMarqueeEntity.SetupEntity(docMonsterDashData.DocMarqueeList, docMonsterDashTextDictionary);
			DocMedalShopItemEntityList = DocMedalShopItemEntity.SetupEntity(docMonsterDashData.DocMedalShopItemList, docMonsterDashTextDictionary);
			DocMissionEntityList = DocMissionEntity.SetupEntity(docMonsterDashData.DocMissionList, docMonsterDashTextDictionary);
			DocMonsterEntityList = DocMonsterEntity.SetupEntity(docMonsterDashData.DocMonsterList, docMonsterDashTextDictionary);
            DocPassiveSkillEntityList = DocPassiveSkillEntity.SetupEntity(docMonsterDashData.DocPassiveSkillList, docMonsterDashTextDictionary);
			// The flat rival list saved by UpdateDocRaceEntity is regrouped under each race.
			DocRaceEntityList = DocRaceEntity.SetupEntity(docMonsterDashData.DocRaceList, docMonsterDashTextDictionary, docMonsterDashData.DocRaceRivalList);
			DocRaceDesignEntityList = DocRaceDesignEntity.SetupEntity(docMonsterDashData.DocRaceDesignList, docMonsterDashTextDictionary);
			DocRaceSeriesEntityList = DocRaceSeriesEntity.SetupEntity(docMonsterDashData.DocRaceSeriesList, docMonsterDashTextDictionary);
			DocRewardEntityList = DocRewardEntity.SetupEntity(docMonsterDashData.DocRewardList, docMonsterDashTextDictionary);
			DocRewardBoxEntityList = DocRewardBoxEntity.SetupEntity(docMonsterDashData.DocRewardBoxList, docMonsterDashTextDictionary);
			// The flat rival monster list saved by UpdateDocRivalEntity is regrouped under each
			// rival.
			DocRivalEntityList = DocRivalEntity.SetupEntity(docMonsterDashData.DocRivalList, docMonsterDashTextDictionary, docMonsterDashData.DocRivalMonsterList);
			DocSerialCodeEntityList = DocSerialCodeEntity.SetupEntity(docMonsterDashData.DocSerialCodeList, docMonsterDashTextDictionary);
			DocStageEntityList = DocStageEntity.SetupEntity(docMonsterDashData.DocStageList, docMonsterDashTextDictionary);
			DocUserSegmentEntityList = DocUserSegmentEntity.SetupEntity(docMonsterDashData.DocUserSegmentList, docMonsterDashTextDictionary);
			DocMultiPlayWinBonusRewardEntityList = DocMultiPlayWinBonusRewardEntity.SetupEntity(docMonsterDashData.DocMultiPlayWinBonusRewardList, docMonsterDashTextDictionary);
			DocMatchingDesignEntityList = DocMatchingDesignEntity.SetupEntity(docMonsterDashData.DocMatchingDesignList, docMonsterDashTextDictionary);
			DocMultiMatchDesignEntityList = DocMultiMatchDesignEntity.SetupEntity(docMonsterDashData.DocMultiMatchDesignList, docMonsterDashTextDictionary);
			DocSeasonEntityList = DocSeasonEntity.SetupEntity(docMonsterDashData.DocSeasonList, docMonsterDashTextDictionary);
		}
		
		/// <summary>
		/// Copies the texts of srcLanguageCode into the new languageCode on each text-bearing
		/// entity, then records the code. Adding the code last means that once it appears in
		/// LanguageCodeList, each entity visited above already holds a text for it. Checkpoint and
		/// exp table lists are not visited, since they hold no text.
		/// </summary>
		public void AddLanguage(LanguageCode languageCode, LanguageCode srcLanguageCode)
		{
			// 既にあったり

			if (LanguageCodeList.Contains(languageCode))
			{
				// 既に追加されているので何もしない
				return;
			}

			// コピー元が無い

			if (!LanguageCodeList.Contains(srcLanguageCode))
			{
				// 指定されたLanguageCodeがないので何もしない
				return;
			}

			// What each copied text holds is decided by the entity's AddNewText; the order of
			// kinds has no effect.
			AddLanguage<DocActionSkillEntity>(DocActionSkillEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocAiTableEntity>(DocAiTableEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocBannerEntity>(DocBannerEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocCampaignEntity>(DocCampaignEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocCheckPointItemEntity>(DocCheckPointItemEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocCourseEntity>(DocCourseEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocEntryRuleEntity>(DocEntryRuleEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocEvolutionBranchEntity>(DocEvolutionBranchEntityList, srcLanguageCode, languageCode);
            AddLanguage<DocEvolutionGoodsEntity>(DocEvolutionGoodsEntityList, srcLanguageCode, languageCode);
            AddLanguage<DocEvolutionLineEntity>(DocEvolutionLineEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocGachaEntity>(DocGachaEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocGameBalanceEntity>(DocGameBalanceEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocGameDesignEntity>(DocGameDesignEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocInviteFriendEntity>(DocInviteFriendEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocItemEntity>(DocItemEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocItemShopEntity>(DocItemShopEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocLandformEntity>(DocLandformEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocLeaderSkillEntity>(DocLeaderSkillEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocLoginBonusEntity>(DocLoginBonusEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMailEntity>(DocMailEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMarqueeEntity>(DocMarqueeEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMedalShopItemEntity>(DocMedalShopItemEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMissionEntity>(DocMissionEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMonsterEntity>(DocMonsterEntityList, srcLanguageCode, languageCode);
            AddLanguage<DocPassiveSkillEntity>(DocPassiveSkillEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRaceEntity>(DocRaceEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRaceDesignEntity>(DocRaceDesignEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRaceSeriesEntity>(DocRaceSeriesEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRewardEntity>(DocRewardEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRewardBoxEntity>(DocRewardBoxEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocRivalEntity>(DocRivalEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocSerialCodeEntity>(DocSerialCodeEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocStageEntity>(DocStageEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocUserSegmentEntity>(DocUserSegmentEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMultiPlayWinBonusRewardEntity>(DocMultiPlayWinBonusRewardEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMatchingDesignEntity>(DocMatchingDesignEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocMultiMatchDesignEntity>(DocMultiMatchDesignEntityList, srcLanguageCode, languageCode);
			AddLanguage<DocSeasonEntity>(DocSeasonEntityList, srcLanguageCode, languageCode);
			// Appends to the existing list rather than replacing it, so the new code is also
			// written as a new text file on the next Save.
			LanguageCodeList.Add(languageCode);
		}
		
		/// <summary>
		/// Calls AddNewText on every entity of one list; an empty list does nothing.
		/// </summary>
		private void AddLanguage<T>(List<T> srcList, LanguageCode srcLanguageCode, LanguageCode languageCode) where T : DocBaseEntity
		{
			foreach (T t in srcList)
			{
				// Each entity copies from srcLanguageCode, which AddLanguage has already confirmed
				// is a listed language.
				t.AddNewText(srcLanguageCode, languageCode);
			}
		}
	}
}
