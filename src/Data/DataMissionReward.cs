/*
 * Links a mission to reward ids through numbered slots, one mission_reward row per object, with
 * static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMissionReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key pairs mission_id with slot_id, so a mission can list several rewards,
                // one per slot value; reward_id is not part of the key.
                List<string> pkey = new List<string>() { "mission_id", "slot_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ミッションデータ：報酬";
        public static string TABLE_NAME = "mission_reward";

        public int mission_id { get; set; }
        public int reward_id { get; set; }
        public int slot_id { get; set; }

        public DataMissionReward()
        {
        }
    }
}
