/*
 * Holds a reward box id and its integer type, one reward_box row, with static key, label and
 * table-name members.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRewardBox
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Each get returns a new list, so callers can modify it without affecting others.
                List<string> pkey = new List<string>() { "reward_box_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "報酬箱データ";
        public static string TABLE_NAME = "reward_box";

        public int reward_box_id { get; set; }
        public int reward_box_type { get; set; }

        public DataRewardBox()
        {
        }
    }
}
