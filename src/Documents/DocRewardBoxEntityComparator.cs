/*
 * Orders reward box entities by their id, their data status, their box type, or their name in one
 * language. The IComparer method forwards this instance's sort field, its inherited SortOrder and
 * its captured language to the static Compare. The static Compare picks the field and defers to
 * the inherited compare helper with the order.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocRewardBoxEntityComparator : Comparator, IComparer<DocRewardBoxEntity>
    {
        public enum Sort
        {
            NONE,
            REWARD_BOX_ID,
            DATA_STATUS,
            REWARD_BOX_NAME,
            REWARD_BOX_TYPE,
        }

        /// <summary>
        /// Entities sort by reward box id unless a constructor sets another field.
        /// </summary>
        private Sort             sort         = Sort.REWARD_BOX_ID;
        /// <summary>
        /// Taken from ToolDataContainer as each instance is built; later changes there do not reach
        /// it.
        /// </summary>
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocRewardBoxEntityComparator()
        {
        }

        public DocRewardBoxEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort         = sort;
            this.SortOrder    = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Uses the container's language at the moment this constructor runs.
        /// </summary>
        public DocRewardBoxEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocRewardBoxEntity x, DocRewardBoxEntity y)
        {
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocRewardBoxEntity x, DocRewardBoxEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.REWARD_BOX_ID:        return (compare(x.DocRewardBox.RewardBoxId, y.DocRewardBox.RewardBoxId, sortOrder));
                // The status is cast to int, so ranking follows numeric codes.
                case Sort.DATA_STATUS:          return (compare((int)x.DataStatusCode,      (int)y.DataStatusCode,      sortOrder));
                // The box type is also cast to int, so types rank by their numeric value, not
                // their names.
                case Sort.REWARD_BOX_TYPE:      return (compare((int)x.DocRewardBox.RewardBoxTypeCode, (int)y.DocRewardBox.RewardBoxTypeCode, sortOrder));
                case Sort.REWARD_BOX_NAME:
                {
                    // Both entities need text under languageCode here.
                    return (compare(x.DocRewardBoxTextDictionary[languageCode].RewardBoxName, y.DocRewardBoxTextDictionary[languageCode].RewardBoxName, sortOrder));
                }
                // NONE and unlisted values compare as equal and leave x and y unread.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
