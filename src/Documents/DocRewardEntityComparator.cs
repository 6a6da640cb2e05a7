/*
 * Orders reward entities by one chosen field: the reward id, the data status, the reward type, the
 * param value, or the reward name in one language. The IComparer method passes this instance's
 * sort field, its inherited SortOrder and its captured language to the static Compare. The static
 * Compare selects the field and hands both values and the order to the inherited compare helper.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocRewardEntityComparator : Comparator, IComparer<DocRewardEntity>
    {
        public enum Sort
        {
            NONE,
            REWARD_ID,
            DATA_STATUS,
            REWARD_NAME,
            REWARD_TYPE,
            PARAM,
        }

        /// <summary>
        /// Without constructor arguments, rewards sort by reward id under the SortOrder the base
        /// class holds.
        /// </summary>
        private Sort         sort = Sort.REWARD_ID;
        /// <summary>
        /// Copied from ToolDataContainer when the instance is created.
        /// </summary>
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        public DocRewardEntityComparator()
        {
        }

        public DocRewardEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort = sort;
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// The language comes from ToolDataContainer at the time of this call.
        /// </summary>
        public DocRewardEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocRewardEntity x, DocRewardEntity y)
        {
            // Delegates so the field selection exists in one place only.
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocRewardEntity x, DocRewardEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.REWARD_ID:                  return (compare(x.DocReward.RewardId,                     y.DocReward.RewardId,                     sortOrder));
                // Status codes are cast to int, so the order follows their numeric values.
                case Sort.DATA_STATUS:                return (compare((int)x.DataStatusCode,                    (int)y.DataStatusCode,                    sortOrder));
                // The reward type is cast to int as well, so it ranks by numeric code.
                case Sort.REWARD_TYPE:                return (compare((int)x.DocReward.RewardTypeCode,          (int)y.DocReward.RewardTypeCode,          sortOrder));
                case Sort.PARAM:                      return (compare(x.DocReward.Param,                        y.DocReward.Param,                        sortOrder));
                case Sort.REWARD_NAME:
                {
                    // Requires a text entry for languageCode in both entities.
                    return (compare(x.DocRewardTextDictionary[languageCode].RewardName,   y.DocRewardTextDictionary[languageCode].RewardName,           sortOrder));
                }
                // Returns 0 for NONE, so a sort with it gives no defined order.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
