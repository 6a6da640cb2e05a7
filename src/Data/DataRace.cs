/*
 * Describes one race row: the course, the series it belongs to, its round, an entry_team value and
 * a checkpoint reward box id. It is keyed by race_id and has static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRace
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // race_series_id is an ordinary column here, so one series may contain many races,
                // each with its own race_id.
                List<string> pkey = new List<string>() { "race_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レースデータ";
        public static string TABLE_NAME = "race";

        public int course_id { get; set; }
        public int entry_team { get; set; }
        public int race_id { get; set; }
        public int race_series_id { get; set; }
        public int round { get; set; }
        public int top_check_point_reward_box_id { get; set; }

        public DataRace()
        {
        }
    }
}
