/*
 * Orders stage entities by one chosen field: the stage id, the data status, the key stage or entry
 * rule id, the play or stage type code, or the stage name in one language. The IComparer method
 * forwards this instance's sort field, its inherited SortOrder and its captured language to the
 * static Compare. The static Compare reads the field from each entity's DocStage or text
 * dictionary and defers to the inherited compare helper.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocStageEntityComparator : Comparator, IComparer<DocStageEntity>
    {
        public enum Sort
        {
            NONE,
            STAGE_ID,
            DATA_STATUS,
            STAGE_NAME,
            KEY_STAGE_ID,
            ENTRY_RULE_ID,
            PLAY_TYPE_CODE,
            STAGE_TYPE_CODE,
        }

        /// <summary>
        /// The parameterless constructor keeps this, so stages sort by id under the base class's
        /// SortOrder.
        /// </summary>
        private Sort             sort         = Sort.STAGE_ID;
        /// <summary>
        /// Read from ToolDataContainer per instance and kept even if the container changes later.
        /// </summary>
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocStageEntityComparator()
        {
        }

        public DocStageEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort         = sort;
            this.SortOrder    = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Uses the container's language as it stands when this constructor runs.
        /// </summary>
        public DocStageEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocStageEntity x, DocStageEntity y)
        {
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocStageEntity x, DocStageEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.STAGE_ID:       return (compare(x.DocStage.StageId,       y.DocStage.StageId,       sortOrder));
                // The status is cast to int, so statuses rank by numeric code.
                case Sort.DATA_STATUS:    return (compare((int)x.DataStatusCode,    (int)y.DataStatusCode,    sortOrder));
                case Sort.KEY_STAGE_ID:   return (compare(x.DocStage.KeyStageId,    y.DocStage.KeyStageId,    sortOrder));
                case Sort.ENTRY_RULE_ID:  return (compare(x.DocStage.EntryRuleId,   y.DocStage.EntryRuleId,   sortOrder));
                // The play and stage type codes are cast to int, so they rank by numeric value,
                // not by name.
                case Sort.PLAY_TYPE_CODE: return (compare((int)x.DocStage.PlayTypeCode,  (int)y.DocStage.PlayTypeCode,  sortOrder));
                case Sort.STAGE_TYPE_CODE: return (compare((int)x.DocStage.StageTypeCode, (int)y.DocStage.StageTypeCode, sortOrder));
                case Sort.STAGE_NAME:
                {
                    // Both entities must carry text under languageCode for this lookup.
                    return (compare(x.DocStageTextDictionary[languageCode].StageName, y.DocStageTextDictionary[languageCode].StageName, sortOrder));
                }
                // NONE and any unlisted value return 0 without reading either entity.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
