/*
 * Gives three ids for a race series and a result value: exp_reward_id, gold_reward_id and
 * reward_box_id. Each object is one race_series_ranking_reward row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceSeriesRankingReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // race_series_id and race_result form the key, so each result of a series has its
                // own set of three reward ids.
                List<string> pkey = new List<string>() { "race_series_id", "race_result", };
                return pkey;
            }
        }

        public static string DATA_NAME = "大会データ：順位別報酬";
        public static string TABLE_NAME = "race_series_ranking_reward";

        public int exp_reward_id { get; set; }
        public int gold_reward_id { get; set; }
        public int race_result { get; set; }
        public int race_series_id { get; set; }
        public int reward_box_id { get; set; }

        public DataRaceSeriesRankingReward()
        {
        }
    }
}
