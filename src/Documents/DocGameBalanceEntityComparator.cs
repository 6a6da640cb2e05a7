/*
 * Orders game balance entities by their id, their data status, or their name in one language. The
 * IComparer method forwards this instance's sort field, its inherited SortOrder and the language
 * it captured to the static Compare. The static Compare picks the field and passes the pair and
 * the order to the inherited compare helper.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocGameBalanceEntityComparator : Comparator, IComparer<DocGameBalanceEntity>
    {
        public enum Sort
        {
            NONE,
            GAME_BALANCE_ID,
            DATA_STATUS,
            GAME_BALANCE_NAME,
        }

        private Sort             sort = Sort.GAME_BALANCE_ID;
        /// <summary>
        /// Taken from ToolDataContainer as each instance is built, and unaffected by later changes
        /// there.
        /// </summary>
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocGameBalanceEntityComparator()
        {
        }

        public DocGameBalanceEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort = sort;
            // SortOrder is the inherited property, set together with this class's own fields.
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        public DocGameBalanceEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocGameBalanceEntity x, DocGameBalanceEntity y)
        {
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocGameBalanceEntity x, DocGameBalanceEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.GAME_BALANCE_ID:    return (compare(x.DocGameBalance.GameBalanceId, y.DocGameBalance.GameBalanceId, sortOrder));
                // Cast to int, so statuses rank by numeric code.
                case Sort.DATA_STATUS:        return (compare((int)x.DataStatusCode,          (int)y.DataStatusCode,          sortOrder));
                case Sort.GAME_BALANCE_NAME:
                {
                    // The name lookup needs an entry for languageCode in each entity's text
                    // dictionary.
                    return (compare(x.DocGameBalanceTextDictionary[languageCode].GameBalanceName, y.DocGameBalanceTextDictionary[languageCode].GameBalanceName, sortOrder));
                }
                // NONE lands here and makes every pair equal, so the sort result has no defined
                // order.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
