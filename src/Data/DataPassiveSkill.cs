/*
 * Defines a passive skill by id, an integer effect type and a string param; each object is one
 * passive_skill row with static key and table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataPassiveSkill
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Only passive_skill_id is the key, so the effect type and param values may repeat
                // across skills.
                List<string> pkey = new List<string>() { "passive_skill_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "特性データ";
        public static string TABLE_NAME = "passive_skill";
        public string param { get; set; }
        public int passive_skill_effect_type { get; set; }
        public int passive_skill_id { get; set; }

        public DataPassiveSkill()
        {
        }
    }
}
