/*
 * Orders race entities by one chosen field: the race id, the data status, the series, round, entry
 * team, course or reward box values, or the race name in one language. The IComparer method
 * forwards this instance's sort field, its inherited SortOrder and its captured language to the
 * static Compare. The static Compare reads the field from each entity's DocRace or text dictionary
 * and defers to the inherited compare helper with the order.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocRaceEntityComparator : Comparator, IComparer<DocRaceEntity>
    {
        public enum Sort
        {
            NONE,
            RACE_ID,
            DATA_STATUS,
            RACE_NAME,
            RACE_SERIES_ID,
            ROUND,
            ENTRY_TEAM,
            COURSE_ID,
            TOP_CHECK_POINT_REWARD_BOX_ID,
        }

        /// <summary>
        /// With the parameterless constructor, races sort by race id under the SortOrder the base
        /// class holds.
        /// </summary>
        private Sort         sort = Sort.RACE_ID;
        /// <summary>
        /// Read from ToolDataContainer when the instance is created and kept afterwards.
        /// </summary>
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        public DocRaceEntityComparator()
        {
        }

        public DocRaceEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort = sort;
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// The language comes from ToolDataContainer at the time of this call.
        /// </summary>
        public DocRaceEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocRaceEntity x, DocRaceEntity y)
        {
            // Delegates so the static overload holds the one copy of the field selection.
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocRaceEntity x, DocRaceEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.RACE_ID:                     return (compare(x.DocRace.RaceId,                     y.DocRace.RaceId,                     sortOrder));
                // Status codes are compared as ints, so the order follows their numeric values.
                case Sort.DATA_STATUS:                 return (compare((int)x.DataStatusCode,                (int)y.DataStatusCode,                sortOrder));
                case Sort.RACE_SERIES_ID:              return (compare(x.DocRace.RaceSeriesId,               y.DocRace.RaceSeriesId,               sortOrder));
                case Sort.ROUND:                       return (compare(x.DocRace.Round,                      y.DocRace.Round,                      sortOrder));
                case Sort.ENTRY_TEAM:                  return (compare(x.DocRace.EntryTeam,                  y.DocRace.EntryTeam,                  sortOrder));
                case Sort.COURSE_ID:                   return (compare(x.DocRace.CourseId,                   y.DocRace.CourseId,                   sortOrder));
                case Sort.TOP_CHECK_POINT_REWARD_BOX_ID: return (compare(x.DocRace.TopCheckPointRewardBoxId,    y.DocRace.TopCheckPointRewardBoxId,    sortOrder));
                case Sort.RACE_NAME:
                {
                    // Each entity must have text stored under languageCode for this case.
                    return (compare(x.DocRaceTextDictionary[languageCode].RaceName, y.DocRaceTextDictionary[languageCode].RaceName, sortOrder));
                }
                // NONE and any unlisted value return 0 without reading x or y, leaving the order
                // to the sort algorithm.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
