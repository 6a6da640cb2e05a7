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
    /// <summary>
    /// Sorts appearance rules by the chosen column and direction.
    /// </summary>
    public class DocEntryRuleEntityComparator : Comparator , IComparer<DocEntryRuleEntity>
    {
        
        public enum Sort
        {
            NONE,
            /**
             * 登場ルールID
             */
            ENTRY_RULE_ID,
            /**
             * DataStatus
             */
            DATA_STATUS,
            /**
             * 登場ルール名
             */
            ENTRY_RULE_NAME,
            /**
             * 下限プレイヤーランク
             */
            MIN_PLAYER_SUB_RANK,
            /**
             * 上限プレイヤーランク
             */
            MAX_PLAYER_SUB_RANK,
            /**
             * 下限レア度
             */
            MIN_RARE,
            /**
             * 上限レア度
             */
            MAX_RARE
        }


        /// <summary>
        /// Without a column given, sorting is by rule id; the language defaults to the tool
        /// language at creation.
        /// </summary>
        private Sort sort = Sort.ENTRY_RULE_ID;

        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        public DocEntryRuleEntityComparator()
        {
        }

        public DocEntryRuleEntityComparator(Sort sort , SortOrder sortOrder , LanguageCode languageCode)
        {
            this.sort = sort;
            SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        public DocEntryRuleEntityComparator(Sort sort, SortOrder sortOrder)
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
        public int Compare(DocEntryRuleEntity x, DocEntryRuleEntity y)
        {
            int result = Compare(x, y, sort, SortOrder, languageCode);
            return result;
        }

        public static int Compare(DocEntryRuleEntity x, DocEntryRuleEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // Each case compares one field of both rules with the stored direction; NONE falls
            // through to 0.
            switch (sort)
            {
                case Sort.ENTRY_RULE_ID:
                    return compare(x.DocEntryRule.EntryRuleId, y.DocEntryRule.EntryRuleId , sortOrder);
                case Sort.DATA_STATUS:
                    return compare( (int)x.DataStatusCode , (int)y.DataStatusCode , sortOrder);
                case Sort.MIN_PLAYER_SUB_RANK:
                    // Rank and rarity codes are cast to int, so order follows the enum's numeric
                    // values.
                    return compare((int)x.DocEntryRule.MinPlayerSubRankCode, (int)y.DocEntryRule.MinPlayerSubRankCode, sortOrder);
                case Sort.MAX_PLAYER_SUB_RANK:
                    return compare((int)x.DocEntryRule.MaxPlayerSubRankCode, (int)y.DocEntryRule.MaxPlayerSubRankCode, sortOrder);
                case Sort.MIN_RARE:
                    return compare((int)x.DocEntryRule.MinRareCode, (int)y.DocEntryRule.MinRareCode, sortOrder);
                case Sort.MAX_RARE:
                    return compare((int)x.DocEntryRule.MaxRareCode, (int)y.DocEntryRule.MaxRareCode, sortOrder);
                case Sort.ENTRY_RULE_NAME:
                    // The name sort needs a text for languageCode on both rules, otherwise the
                    // lookup throws.
                    return compare(x.DocEntryRuleTextDictionary[languageCode].EntryRuleName, y.DocEntryRuleTextDictionary[languageCode].EntryRuleName, sortOrder);
            }

            // Reached for NONE or an unhandled column, leaving the list order to the sort
            // algorithm.
            return 0;
        }


    }
}
