/*
 * Places a rival, by rival_id, into a numbered entry of a race; each object is one race_rival row
 * with static metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceRival
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is race_id and entry_id, so the same rival_id may appear in several
                // entries or races.
                List<string> pkey = new List<string>() { "race_id", "entry_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レースデータ：ライバル";
        public static string TABLE_NAME = "race_rival";

        public int entry_id { get; set; }
        public int race_id { get; set; }
        public int rival_id { get; set; }

        public DataRaceRival()
        {
        }
    }
}
