/*
 * Orders mission entities for list views by one chosen column, in the direction given by a
 * SortOrder. The instance Compare passes the stored column, order and language to the static
 * Compare. That method reads the matching value from each entity's mission record or text
 * dictionary and hands the pair, with the order, to the inherited compare helper. NONE and any
 * column the switch does not handle make any two entities compare equal.
 */
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMissionEntityComparator : Comparator, IComparer<DocMissionEntity>
    {
        public enum Sort
        {
            NONE,
            /**
             * ミッションID
             */
            MISSION_ID,
            /**
             * DataStatus
             */
            DATA_STATUS,
            /**
             * ミッション名
             */
            MISSION_NAME,
            /**
             * 種類
             */
            MISSION_TYPE,
            /**
             * ミッション区分
             */
            MISSION_KIND,
            /**
             * 条件階層
             */
            SORT_OEDER,
            /**
             * KEY_ミッションID
             */
            KEY_MISSION_ID,
            /**
             * 報酬セットID
             */
            REWARD_MODEL_ID,
            /**
             * 翻訳対象
             */
            TRANS_VIEW
        }


        private Sort sort = Sort.MISSION_ID;

        /// <summary>
        /// The field initializer reads the tool language when the instance is created; the
        /// three-argument constructor then overwrites it, and only MISSION_NAME uses it.
        /// </summary>
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        /// <summary>
        /// Leaves the column at MISSION_ID and SortOrder at whatever the base class sets.
        /// </summary>
        public DocMissionEntityComparator()
        {
        }

        public DocMissionEntityComparator(Sort sort , SortOrder sortOrder , LanguageCode languageCode)
        {
            this.sort = sort;
            SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Same as the three-argument form with the tool's current language, which matters only for
        /// MISSION_NAME.
        /// </summary>
        public DocMissionEntityComparator(Sort sort, SortOrder sortOrder)
            : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }


        /// <summary>
        /// <para>Compares two objects and returns a value indicating whether one is less than, equal to,
        /// or greater than the other.</para>
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        ///   Value Condition Less than zero <paramref name="x"/> is less than <paramref name="y"/>.
        ///   Zero <paramref name="x"/> equals <paramref name="y"/>.
        ///   Greater than zero <paramref name="x"/> is greater than <paramref name="y"/>.
        /// </returns>
        public int Compare(DocMissionEntity x, DocMissionEntity y)
        {
            int result = Compare(x, y, sort, SortOrder, languageCode);
            return result;
        }

        public static int Compare(DocMissionEntity x, DocMissionEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // Code values are cast to int, so they sort by their numeric value, not by name.
            switch (sort)
            {
                case Sort.MISSION_ID:
                    return compare(x.DocMission.MissionId, y.DocMission.MissionId, sortOrder);
                case Sort.DATA_STATUS:
                    return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
                case Sort.MISSION_TYPE:
                    return compare((int)x.DocMission.MissionTypeCode, (int)y.DocMission.MissionTypeCode, sortOrder);
                case Sort.MISSION_KIND:
                    return compare((int)x.DocMission.MissionKindCode, (int)y.DocMission.MissionKindCode, sortOrder);
                // This column compares the mission's own SortOrder field, which is separate from
                // the sortOrder direction parameter.
                case Sort.SORT_OEDER:
                    return compare(x.DocMission.SortOrder, y.DocMission.SortOrder, sortOrder);
                case Sort.KEY_MISSION_ID:
                    return compare(x.DocMission.KeyMissionId, y.DocMission.KeyMissionId, sortOrder);
                case Sort.REWARD_MODEL_ID:
                    return compare(x.DocMission.RewardModelId, y.DocMission.RewardModelId, sortOrder);
                case Sort.TRANS_VIEW:
                    return compare((int)x.DocMission.TransViewCode, (int)y.DocMission.TransViewCode, sortOrder);
                case Sort.MISSION_NAME:
                    // Both entities need a text for languageCode; a missing entry makes the
                    // dictionary lookup throw KeyNotFoundException.
                    return compare(x.DocMissionTextDictionary[languageCode].MissionName, y.DocMissionTextDictionary[languageCode].MissionName, sortOrder);
            }

            // Reached for NONE and unlisted columns, so every pair compares equal and the column
            // imposes no order.
            return 0;
        }


    }
}
