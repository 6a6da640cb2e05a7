/*
 * Orders evolution goods entities by one chosen field: the goods id, the data status, or the goods
 * name in one language. The IComparer method passes this instance's sort field, its inherited
 * SortOrder and the language captured at construction to the static Compare. The static Compare
 * selects the field and defers to the inherited compare helper with the order.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocEvolutionGoodsEntityComparator : Comparator, IComparer<DocEvolutionGoodsEntity>
    {
        public enum Sort
        {
            NONE,
            EVOLUTION_ITEM_ID,
            DATA_STATUS,
            EVOLUTION_ITEM_NAME,
        }

        /// <summary>
        /// The parameterless constructor keeps this, so entities sort by goods id under whatever
        /// SortOrder the base class holds.
        /// </summary>
        private Sort             sort         = Sort.EVOLUTION_ITEM_ID;
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocEvolutionGoodsEntityComparator()
        {
        }

        public DocEvolutionGoodsEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort         = sort;
            this.SortOrder    = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// The language is read from ToolDataContainer when this constructor runs.
        /// </summary>
        public DocEvolutionGoodsEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocEvolutionGoodsEntity x, DocEvolutionGoodsEntity y)
        {
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocEvolutionGoodsEntity x, DocEvolutionGoodsEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.EVOLUTION_ITEM_ID:   return (compare(x.DocEvolutionGoods.EvolutionGoodsId, y.DocEvolutionGoods.EvolutionGoodsId, sortOrder));
                // The status code is compared as an int, so the order follows its numeric value.
                case Sort.DATA_STATUS:         return (compare((int)x.DataStatusCode,                (int)y.DataStatusCode,                sortOrder));
                case Sort.EVOLUTION_ITEM_NAME:
                {
                    // Assumes both entities carry text for languageCode.
                    return (compare(x.DocEvolutionGoodsTextDictionary[languageCode].EvolutionGoodsName, y.DocEvolutionGoodsTextDictionary[languageCode].EvolutionGoodsName, sortOrder));
                }
                // Returns 0 for NONE, so sorting with it gives no defined order between entities.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
