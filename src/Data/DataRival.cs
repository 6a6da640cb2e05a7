/*
 * Describes a rival by id with two integer levels, nice_touch_level and start_dash_level; each
 * object is one rival row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRival
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Only rival_id is the key; DataRaceRival and DataRivalMonster also carry a
                // rival_id property.
                List<string> pkey = new List<string>() { "rival_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ライバルデータ";
        public static string TABLE_NAME = "rival";

        public int nice_touch_level { get; set; }
        public int rival_id { get; set; }
        public int start_dash_level { get; set; }

        public DataRival()
        {
        }
    }
}
