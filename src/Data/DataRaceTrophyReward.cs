/*
 * Links a race and a trophy value to a float target_time and a reward box id; each object is one
 * race_trophy_reward row with static metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceTrophyReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "race_id", "race_trophy", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レースデータ：トロフィー別報酬";
        public static string TABLE_NAME = "race_trophy_reward";

        public int race_id { get; set; }
        public int race_trophy { get; set; }
        public int reward_box_id { get; set; }
        /// <summary>
        /// target_time is a float, so it can hold fractional values, and it stays at 0f when unset.
        /// </summary>
        public float target_time { get; set; }

        public DataRaceTrophyReward()
        {
        }
    }
}
