/*
 * Describes one race_series row: its stage, round, stamina cost, a key_race_series_id and a
 * first_gold_trophy_reward_id. It is keyed by race_series_id and has static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceSeries
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // key_race_series_id is not in this list; race_series_id alone identifies the row.
                List<string> pkey = new List<string>() { "race_series_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "大会データ";
        public static string TABLE_NAME = "race_series";

        public int first_gold_trophy_reward_id { get; set; }
        public int key_race_series_id { get; set; }
        public int race_series_id { get; set; }
        public int round { get; set; }
        public int stage_id { get; set; }
        public int stamina_cost { get; set; }

        public DataRaceSeries()
        {
        }
    }
}
