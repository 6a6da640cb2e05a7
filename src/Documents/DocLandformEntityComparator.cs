/*
 * Orders landform entities by one chosen field: the id, the data status, the attribute type, one
 * of several rate values, or the landform name in one language. The IComparer method passes this
 * instance's sort field, its inherited SortOrder and its captured language to the static Compare.
 * The static Compare reads the chosen field from each entity's DocLandform or text dictionary. It
 * hands both values and the order to the inherited compare helper. The switch lists its cases in a
 * different order from the enum, which has no effect because every case returns at once.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocLandformEntityComparator : Comparator, IComparer<DocLandformEntity>
    {
        /// <summary>
        /// Adding a member here has no effect on ordering until a matching case is added below;
        /// until then it falls to the default and compares as equal.
        /// </summary>
        public enum Sort
        {
            NONE,
            LANDFORM_ID,
            DATA_STATUS,
            LANDFORM_NAME,
            ATTRIBUTE_TYPE,
            ATTRIBUTE_MATCH_RATE,
            POWER_RATE,
            ACCELERATE_RATE,
            GRIP_RATE,
            STAMINA_DOWN_RATE,
            SKILL_RECOVERY_RATE,
            GUTS_RATE,
            SPEED_RATE,
        }

        private Sort             sort         = Sort.LANDFORM_ID;
        /// <summary>
        /// Copied from ToolDataContainer per instance, so a comparator keeps its language even if
        /// the container's value changes later.
        /// </summary>
        private LanguageCode     languageCode = ToolDataContainer.LanguageCode;

        public DocLandformEntityComparator()
        {
        }

        public DocLandformEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            this.sort         = sort;
            this.SortOrder    = sortOrder;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// Uses the container's language as it stands when this constructor runs.
        /// </summary>
        public DocLandformEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }

        public int Compare(DocLandformEntity x, DocLandformEntity y)
        {
            // The instance fields set at construction decide every comparison made during a sort.
            int value = Compare(x, y, sort, SortOrder, this.languageCode);

            return (value);
        }

        public static int Compare(DocLandformEntity x, DocLandformEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            switch (sort)
            {
                case Sort.LANDFORM_ID:            return (compare(x.DocLandform.LandformId,    y.DocLandform.LandformId,    sortOrder));
                case Sort.DATA_STATUS:            return (compare((int)x.DataStatusCode,       (int)y.DataStatusCode,       sortOrder));
                // The attribute type is cast to int, so types rank by numeric code, not name.
                case Sort.ATTRIBUTE_TYPE: return (compare((int)x.DocLandform.AttributeTypeCode,  (int)y.DocLandform.AttributeTypeCode, sortOrder));
                // The rate cases pass the raw values, so the inherited compare overload that
                // matches their type decides how they rank.
                case Sort.ATTRIBUTE_MATCH_RATE:  return (compare(x.DocLandform.AttributeMatchRate,     y.DocLandform.AttributeMatchRate,     sortOrder));
                case Sort.POWER_RATE:         return (compare(x.DocLandform.PowerRate,              y.DocLandform.PowerRate,              sortOrder));
                case Sort.ACCELERATE_RATE:    return (compare(x.DocLandform.AccelerateRate,         y.DocLandform.AccelerateRate,         sortOrder));
                case Sort.GRIP_RATE:          return (compare(x.DocLandform.GripRate,               y.DocLandform.GripRate,               sortOrder));
                case Sort.STAMINA_DOWN_RATE:  return (compare(x.DocLandform.StaminaDownRate,        y.DocLandform.StaminaDownRate,        sortOrder));
                case Sort.SKILL_RECOVERY_RATE: return (compare(x.DocLandform.SkillRecoveryRate, y.DocLandform.SkillRecoveryRate, sortOrder));
                case Sort.GUTS_RATE:          return (compare(x.DocLandform.GutsRate,               y.DocLandform.GutsRate,               sortOrder));
                case Sort.SPEED_RATE:         return (compare(x.DocLandform.SpeedRate,              y.DocLandform.SpeedRate,              sortOrder));
                case Sort.LANDFORM_NAME:
                {
                    // Requires text under languageCode in both entities' dictionaries.
                    return (compare(x.DocLandformTextDictionary[languageCode].LandformName, y.DocLandformTextDictionary[languageCode].LandformName, sortOrder));
                }
                // Both entities must be non-null for every case above; only NONE and unlisted
                // values skip reading them and return 0.
                default:
                {
                    return(0);
                }
            }
        }
    }
}
