/*
 * Defines a reward by id, an integer reward_type, an admin_mail value and a free-form string
 * param; each object is one reward row with static key and table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Several other classes in this folder hold a reward_id property, and this list
                // makes reward_id the only key column of the reward table.
                List<string> pkey = new List<string>() { "reward_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "報酬データ";
        public static string TABLE_NAME = "reward";

        public string param { get; set; }
        public int reward_id { get; set; }
        public int reward_type { get; set; }
        public int admin_mail { get; set; }

        public DataReward()
        {
        }
    }
}
