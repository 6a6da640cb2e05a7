/*
 * Sorts monster entities for the editor by one chosen column, in the order held in the inherited
 * SortOrder. The instance Compare, used through IComparer, passes the stored column, order and
 * language to the static Compare. The static Compare picks the field and hands both values and the
 * order to the inherited compare helper. The language matters only when sorting by name.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMonsterEntityComparator : Comparator, IComparer<DocMonsterEntity>
    {
        /// <summary>
        /// Values match the column selectors; sorting by NONE leaves every pair equal.
        /// </summary>
        public enum Sort
        {
            NONE = 0,
            MONSTER_ID = 1,
            DATA_STATUS = 2,
            RARE_CODE = 3,
            MONSTER_FAMILY_CODE = 4,
            MONSTER_CATEGORY_CODE = 5,
            MONSTER_TYPE_CODE = 6,
            ATTRIBUTE_TYPE_CODE = 7,
            MODEL_ID = 8,
            SE_SET_ID = 9,
            LEADER_SKILL_ID = 10,
            ACTION_SKILL_ID = 11,
            EVOLUTION_LINE_ID = 12,
            BASE_PRICE = 13,
            POWER_UP_EXP_ID = 14,
            STAMINA_RECOVERY = 15,
            SPEED_DOWN_LIMIT = 16,
            SPEED_POWER_UP_LIMIT = 17,
            STAMINA_POWER_UP_LIMIT = 18,
            BASE_POWER_UP_COST = 19,
            BASE_SPEED_POWER_UP = 20,
            BASE_STAMINA_POWER_UP = 21,
            BASE_POWER_UP_EXP = 22,
            POWER_UP_TYPE_CODE = 23,
            DISPLAY_TYPE_CODE = 24,
            MAX_LEVEL = 25,
            MONSTER_NAME = 26,
        }

        /// <summary>
        /// Default column. With the parameterless constructor, SortOrder keeps whatever the base
        /// class starts with.
        /// </summary>
        Sort sort = Sort.MONSTER_ID;
        /// <summary>
        /// Read from ToolDataContainer when the comparator is built, so a later language change
        /// does not affect an existing comparator.
        /// </summary>
        LanguageCode languageCode = ToolDataContainer.LanguageCode;

        //--------------
        // Constructor.
        //--------------
        public DocMonsterEntityComparator()
        {
        }

        //--------------
        // Constructor.
        //--------------
        public DocMonsterEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // All three settings are fixed per instance; sorting another way needs a new
            // comparator or the static Compare.
            this.sort = sort;
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        //--------------
        // Constructor.
        //--------------
        public DocMonsterEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocMonsterEntity x, DocMonsterEntity y)
        {
            // The static form also serves callers that compare by a column without building a
            // comparator.
            int result = Compare(x, y, sort, this.SortOrder, this.languageCode);

            return result;
        }

        public static int Compare(DocMonsterEntity x, DocMonsterEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // A null x or y throws NullReferenceException for every listed column; only NONE and
            // unknown values return without touching them.
            switch (sort)
            {
                case Sort.MONSTER_ID:
                    return compare(x.Id, y.Id, sortOrder);
                case Sort.DATA_STATUS:
                    // Status and other codes are compared by their int values, not by their names.
                    return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
                case Sort.RARE_CODE:
                    return compare((int)x.DocMonster.RareCode, (int)y.DocMonster.RareCode, sortOrder);
                case Sort.MONSTER_FAMILY_CODE:
                    return compare((int)x.DocMonster.MonsterFamilyCode, (int)y.DocMonster.MonsterFamilyCode, sortOrder);
                case Sort.MONSTER_CATEGORY_CODE:
                    return compare((int)x.DocMonster.MonsterCategoryCode, (int)y.DocMonster.MonsterCategoryCode, sortOrder);
                case Sort.MONSTER_TYPE_CODE:
                    return compare((int)x.DocMonster.MonsterTypeCode, (int)y.DocMonster.MonsterTypeCode, sortOrder);
                case Sort.ATTRIBUTE_TYPE_CODE:
                    return compare((int)x.DocMonster.AttributeTypeCode, (int)y.DocMonster.AttributeTypeCode, sortOrder);
                case Sort.MODEL_ID:
                    return compare(x.DocMonster.ModelId, y.DocMonster.ModelId, sortOrder);
                case Sort.SE_SET_ID:
                    return compare(x.DocMonster.SeSetId, y.DocMonster.SeSetId, sortOrder);
                case Sort.LEADER_SKILL_ID:
                    return compare(x.DocMonster.LeaderSkillId, y.DocMonster.LeaderSkillId, sortOrder);
                case Sort.ACTION_SKILL_ID:
                    return compare(x.DocMonster.ActionSkillId, y.DocMonster.ActionSkillId, sortOrder);
                case Sort.EVOLUTION_LINE_ID:
                    return compare(x.DocMonster.EvolutionLineId, y.DocMonster.EvolutionLineId, sortOrder);
                case Sort.BASE_PRICE:
                    return compare(x.DocMonster.BasePrice, y.DocMonster.BasePrice, sortOrder);
                case Sort.POWER_UP_EXP_ID:
                    return compare(x.DocMonster.PowerUpExpId, y.DocMonster.PowerUpExpId, sortOrder);
                case Sort.STAMINA_RECOVERY:
                    return compare(x.DocMonster.StaminaRecovery, y.DocMonster.StaminaRecovery, sortOrder);
                case Sort.SPEED_DOWN_LIMIT:
                    return compare(x.DocMonster.SpeedDownLimit, y.DocMonster.SpeedDownLimit, sortOrder);
                case Sort.SPEED_POWER_UP_LIMIT:
                    return compare(x.DocMonster.SpeedPowerUpLimit, y.DocMonster.SpeedPowerUpLimit, sortOrder);
                case Sort.STAMINA_POWER_UP_LIMIT:
                    return compare(x.DocMonster.StaminaPowerUpLimit, y.DocMonster.StaminaPowerUpLimit, sortOrder);
                case Sort.BASE_POWER_UP_COST:
                    return compare(x.DocMonster.BasePowerUpCost, y.DocMonster.BasePowerUpCost, sortOrder);
                case Sort.BASE_SPEED_POWER_UP:
                    return compare(x.DocMonster.BaseSpeedPowerUp, y.DocMonster.BaseSpeedPowerUp, sortOrder);
                case Sort.BASE_STAMINA_POWER_UP:
                    return compare(x.DocMonster.BaseStaminaPowerUp, y.DocMonster.BaseStaminaPowerUp, sortOrder);
                case Sort.BASE_POWER_UP_EXP:
                    return compare(x.DocMonster.BasePowerUpExp, y.DocMonster.BasePowerUpExp, sortOrder);
                case Sort.POWER_UP_TYPE_CODE:
                    return compare((int)x.DocMonster.MonsterPowerUpTypeCode, (int)y.DocMonster.MonsterPowerUpTypeCode, sortOrder);
                case Sort.DISPLAY_TYPE_CODE:
                    return compare(x.DocMonster.MonsterDisplayTypeFlag, y.DocMonster.MonsterDisplayTypeFlag, sortOrder);
                case Sort.MAX_LEVEL:
                    return compare(x.DocMonster.MaxLevel, y.DocMonster.MaxLevel, sortOrder);
                case Sort.MONSTER_NAME:
                    // The only string column: each entity must have a text for languageCode, or
                    // the dictionary indexer throws KeyNotFoundException.
                    return compare(x.DocMonsterTextDictionary[languageCode].MonsterName, y.DocMonsterTextDictionary[languageCode].MonsterName, sortOrder);
                default:
                    // NONE and any value outside the enum make every pair equal. List.Sort is not
                    // stable, so the input order is then not guaranteed to be kept.
                    return 0;
            }
        }
    }
}
