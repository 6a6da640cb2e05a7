/*
 * Orders user segment entities for list views by one chosen column, in the direction given by a
 * SortOrder. The instance Compare forwards its stored column, order and language to the static
 * Compare. That method picks the matching field from each entity's segment record (the login
 * count, elapsed-day, level, sub-rank or platform bounds) or the segment name in the chosen
 * language. It then hands the two values, with the order, to the inherited compare helper. NONE
 * and any column not in the switch make every pair compare equal.
 */
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
    public class DocUserSegmentEntityComparator : Comparator , IComparer<DocUserSegmentEntity>
    {
        
        public enum Sort
        {
            NONE,
            /**
             * ユーザーセグメントID
             */
            USER_SEGMENT_ID,
            /**
             * DataStatus
             */
            DATA_STATUS,
            /**
             * ユーザーセグメント名
             */
            USER_SEGMENT_NAME,
            /**
             * 最小累計ログイン回数
             */
            MIN_TOTAL_LOGIN_COUNT,
            /**
             * 最大累計ログイン回数
             */
            MAX_TOTAL_LOGIN_COUNT,
            /**
             * 最小継続日数
             */
            MIN_ELAPSED_DAYS,
            /**
             * 最大継続日数
             */
            MAX_ELAPSED_DAYS,

            /**
             * 最小プレイヤーレベル
             */
            MIN_PLAYER_LEVEL,
            /**
             * 最大プレイヤーレベル
             */
            MAX_PLAYER_LEVEL,
            /**
             * 最小プレイヤーランク
             */
            MIN_PLAYER_SUB_RANK,
            /**
             * 最大プレイヤーランク
             */
            MAX_PLAYER_SUB_RANK,
            /**
             * プラットフォーム (iOS / Android) 
             */
            PLATFORM
        }


        /// <summary>
        /// Default column when the parameterless constructor is used.
        /// </summary>
        private Sort sort = Sort.USER_SEGMENT_ID;

        /// <summary>
        /// Read from the tool language when the instance is created; the three-argument constructor
        /// replaces it, and only USER_SEGMENT_NAME uses it.
        /// </summary>
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        public DocUserSegmentEntityComparator()
        {
        }

        public DocUserSegmentEntityComparator(Sort sort , SortOrder sortOrder , LanguageCode languageCode)
        {
            this.sort = sort;
            SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Fixes the language to the tool's current one at construction.
        /// </summary>
        public DocUserSegmentEntityComparator(Sort sort, SortOrder sortOrder)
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
        public int Compare(DocUserSegmentEntity x, DocUserSegmentEntity y)
        {
            // Uses the fields set at construction, so one instance always sorts the same way.
            int result = Compare(x, y, sort, SortOrder, languageCode);
            return result;
        }

        /// <summary>
        /// Static, so callers can sort by a column without building a comparator; x and y must be
        /// non-null and carry a DocUserSegment.
        /// </summary>
        public static int Compare(DocUserSegmentEntity x, DocUserSegmentEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // Each case compares one field alone; rows that tie on it compare equal, with no
            // fallback to the id.
            switch (sort)
            {
                case Sort.USER_SEGMENT_ID:
                    return compare(x.DocUserSegment.UserSegmentId, y.DocUserSegment.UserSegmentId, sortOrder);
                case Sort.DATA_STATUS:
                    return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
                case Sort.MIN_TOTAL_LOGIN_COUNT:
                    return compare(x.DocUserSegment.MinTotalLoginCount, y.DocUserSegment.MinTotalLoginCount, sortOrder);
                case Sort.MAX_TOTAL_LOGIN_COUNT:
                    return compare(x.DocUserSegment.MaxTotalLoginCount, y.DocUserSegment.MaxTotalLoginCount, sortOrder);
                case Sort.MIN_ELAPSED_DAYS:
                    // The MIN_ELAPSED_DAYS and MAX_ELAPSED_DAYS columns read MinElapseDays and
                    // MaxElapseDays.
                    return compare(x.DocUserSegment.MinElapseDays, y.DocUserSegment.MinElapseDays, sortOrder);
                case Sort.MAX_ELAPSED_DAYS:
                    return compare(x.DocUserSegment.MaxElapseDays, y.DocUserSegment.MaxElapseDays, sortOrder);
                case Sort.MIN_PLAYER_LEVEL:
                    return compare(x.DocUserSegment.MinPlayerLevel, y.DocUserSegment.MinPlayerLevel, sortOrder);
                case Sort.MAX_PLAYER_LEVEL:
                    return compare(x.DocUserSegment.MaxPlayerLevel, y.DocUserSegment.MaxPlayerLevel, sortOrder);
                case Sort.MIN_PLAYER_SUB_RANK:
                    // Sub-rank and platform codes compare by their numeric values, so the order
                    // follows the code definitions, not their names.
                    return compare((int)x.DocUserSegment.MinPlayerSubRank, (int)y.DocUserSegment.MinPlayerSubRank, sortOrder);
                case Sort.MAX_PLAYER_SUB_RANK:
                    return compare((int)x.DocUserSegment.MaxPlayerSubRank, (int)y.DocUserSegment.MaxPlayerSubRank, sortOrder);
                case Sort.PLATFORM:
                    return compare((int)x.DocUserSegment.PlatformCode, (int)y.DocUserSegment.PlatformCode, sortOrder);
                case Sort.USER_SEGMENT_NAME:
                    // Both entities need a text for languageCode, or the dictionary lookup throws
                    // KeyNotFoundException.
                    return compare(x.DocUserSegmentTextDictionary[languageCode].UserSegmentName, y.DocUserSegmentTextDictionary[languageCode].UserSegmentName, sortOrder);
            }

            // Reached for NONE and unlisted columns, giving 0 for every pair.
            return 0;
        }


    }
}
