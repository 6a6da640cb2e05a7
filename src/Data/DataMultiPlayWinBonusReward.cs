/*
 * Maps a bonus id to a string of reward ids for one multi_play_win_bonus_reward row, with static
 * table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMultiPlayWinBonusReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "bonus_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "マルチプレイ勝利報酬";
        public static string TABLE_NAME = "multi_play_win_bonus_reward";

        public int bonus_id { get; set; }
        /// <summary>
        /// This class keeps the reward id column as a single string and does not split it itself.
        /// </summary>
        public string reward_id_csv { get; set; }

        public DataMultiPlayWinBonusReward()
        {
        }
    }
}
