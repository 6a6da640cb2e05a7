/*
 * Pairs a race series trophy value with a float target_time and a reward box id; each object is
 * one race_series_trophy_reward row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceSeriesTrophyReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is race_series_id and race_series_trophy, so each trophy value of a
                // series has one target time and one reward box.
                List<string> pkey = new List<string>() { "race_series_id", "race_series_trophy", };
                return pkey;
            }
        }

        public static string DATA_NAME = "大会データ：タイム別報酬";
        public static string TABLE_NAME = "race_series_trophy_reward";

        public int race_series_id { get; set; }
        public int race_series_trophy { get; set; }
        public int reward_box_id { get; set; }
        public float target_time { get; set; }

        public DataRaceSeriesTrophyReward()
        {
        }
    }
}
