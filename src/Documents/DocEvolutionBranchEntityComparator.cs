/*
 * Orders evolution branch entities by one chosen field: an id, the gold cost, the data status, or
 * the branch name in one language. The IComparer method reads this instance's sort field, its
 * inherited SortOrder and the language taken at construction, then passes them to the static
 * Compare. The static Compare can also be called directly with explicit arguments. Each case hands
 * the two field values and the order to the inherited compare helper.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocEvolutionBranchEntityComparator : Comparator, IComparer<DocEvolutionBranchEntity>
    {
        /// <summary>
        /// NONE is the first member, so it is also the default value of this enum; it selects no
        /// field.
        /// </summary>
        public enum Sort
        {
            NONE,
            EVOLUTION_BRANCH_ID,
            DATA_STATUS,
            EVOLUTION_BRANCH_NAME,
            EVOLUTION_LINE_ID,
            FROM_MONSTER_ID,
            TO_MONSTER_ID,
            GOLD_COST,
        }

        private Sort             sort         = Sort.EVOLUTION_BRANCH_ID;
        /// <summary>
        /// Copied from ToolDataContainer when each instance is created, so reassigning the
        /// container's value later does not reach an existing comparator.
        /// </summary>
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocEvolutionBranchEntityComparator()
        {
        }

        public DocEvolutionBranchEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort         = sort;
            this.SortOrder    = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// The language is read from ToolDataContainer at the moment of this call.
        /// </summary>
        public DocEvolutionBranchEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocEvolutionBranchEntity x, DocEvolutionBranchEntity y)
        {
            // Delegates to the static overload so the field selection lives in one place.
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocEvolutionBranchEntity x, DocEvolutionBranchEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.EVOLUTION_BRANCH_ID: return (compare(x.DocEvolutionBranch.EvolutionBranchId, y.DocEvolutionBranch.EvolutionBranchId, sortOrder));
                // Status codes are cast to int, so the order follows their numeric values rather
                // than their names.
                case Sort.DATA_STATUS:         return (compare((int)x.DataStatusCode,                  (int)y.DataStatusCode,                  sortOrder));
                case Sort.EVOLUTION_LINE_ID:   return (compare(x.DocEvolutionBranch.EvolutionLineId,   y.DocEvolutionBranch.EvolutionLineId,   sortOrder));
                case Sort.FROM_MONSTER_ID:     return (compare(x.DocEvolutionBranch.FromMonsterId,     y.DocEvolutionBranch.FromMonsterId,     sortOrder));
                case Sort.TO_MONSTER_ID:       return (compare(x.DocEvolutionBranch.ToMonsterId,       y.DocEvolutionBranch.ToMonsterId,       sortOrder));
                case Sort.GOLD_COST:           return (compare(x.DocEvolutionBranch.GoldCost,          y.DocEvolutionBranch.GoldCost,          sortOrder));
                case Sort.EVOLUTION_BRANCH_NAME:
                {
                    // Both entities need text stored under languageCode for this lookup.
                    return (compare(x.DocEvolutionBranchTextDictionary[languageCode].EvolutionBranchName, y.DocEvolutionBranchTextDictionary[languageCode].EvolutionBranchName, sortOrder));
                }
                // NONE and any unlisted value report every pair as equal, and x and y are not
                // read.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
