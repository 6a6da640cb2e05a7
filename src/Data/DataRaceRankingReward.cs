/*
 * Maps a race and a finishing result to a reward box id; each object is one race_ranking_reward
 * row with static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceRankingReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is race_id and race_result together, so each result value of a race has
                // one reward box.
                List<string> pkey = new List<string>() { "race_id", "race_result", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レースデータ：順位別報酬";
        public static string TABLE_NAME = "race_ranking_reward";

        public int race_id { get; set; }
        public int race_result { get; set; }
        public int reward_box_id { get; set; }

        public DataRaceRankingReward()
        {
        }
    }
}
