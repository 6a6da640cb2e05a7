/*
 * Orders race series entities by one chosen field: the series id, the data status, the stage,
 * round, stamina cost or first gold trophy reward id, or the series name in one language. The
 * IComparer method passes this instance's sort field, its inherited SortOrder and its captured
 * language to the static Compare. The static Compare selects the field and hands both values and
 * the order to the inherited compare helper.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocRaceSeriesEntityComparator : Comparator, IComparer<DocRaceSeriesEntity>
    {
        public enum Sort
        {
            NONE,
            RACE_SERIES_ID,
            DATA_STATUS,
            RACE_SERIES_NAME,
            STAGE_ID,
            ROUND,
            STAMINA_COST,
            FIRST_GOLD_TROPHY_REWARD_ID,
        }

        /// <summary>
        /// Default field when the parameterless constructor is used; the order then comes from the
        /// base class's SortOrder.
        /// </summary>
        private Sort         sort = Sort.RACE_SERIES_ID;
        /// <summary>
        /// Copied from ToolDataContainer for each instance at creation.
        /// </summary>
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        public DocRaceSeriesEntityComparator()
        {
        }

        public DocRaceSeriesEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort = sort;
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Reads the container's language as it stands when called.
        /// </summary>
        public DocRaceSeriesEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocRaceSeriesEntity x, DocRaceSeriesEntity y)
        {
            // A sort calls this for each pair, so the fields set at construction apply to the
            // whole sort.
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocRaceSeriesEntity x, DocRaceSeriesEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.RACE_SERIES_ID: return (compare(x.DocRaceSeries.RaceSeriesId, y.DocRaceSeries.RaceSeriesId, sortOrder));
                // The status is cast to int, so ranking follows the numeric code.
                case Sort.DATA_STATUS:    return (compare((int)x.DataStatusCode,         (int)y.DataStatusCode,         sortOrder));
                case Sort.STAGE_ID:       return (compare(x.DocRaceSeries.StageId,       y.DocRaceSeries.StageId,       sortOrder));
                case Sort.ROUND:          return (compare(x.DocRaceSeries.Round,         y.DocRaceSeries.Round,         sortOrder));
                case Sort.STAMINA_COST:   return (compare(x.DocRaceSeries.StaminaCost,   y.DocRaceSeries.StaminaCost,   sortOrder));
                case Sort.FIRST_GOLD_TROPHY_REWARD_ID: return (compare(x.DocRaceSeries.FirstGoldTrophyRewardId, y.DocRaceSeries.FirstGoldTrophyRewardId, sortOrder));
                case Sort.RACE_SERIES_NAME:
                {
                    // Needs a text entry for languageCode in both entities.
                    return (compare(x.DocRaceSeriesTextDictionary[languageCode].RaceSeriesName, y.DocRaceSeriesTextDictionary[languageCode].RaceSeriesName, sortOrder));
                }
                // NONE falls here, so every pair compares as equal.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
