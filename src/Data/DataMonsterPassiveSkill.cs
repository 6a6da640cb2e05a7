/*
 * Assigns a passive skill id to a monster in a numbered slot and stores a level value beside it;
 * each object is one monster_passive_skill row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMonsterPassiveSkill
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is monster_id and slot_id, not passive_skill_id, so the same skill id
                // may appear in more than one slot.
                List<string> pkey = new List<string>() { "monster_id", "slot_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "モンスターデータ：習得特性";
        public static string TABLE_NAME = "monster_passive_skill";

        public int level { get; set; }
        public int monster_id { get; set; }
        public int passive_skill_id { get; set; }
        public int slot_id { get; set; }

        public DataMonsterPassiveSkill()
        {
        }
    }
}
