/*
 * Models one monster row: integer ids for skills, model, category, family, evolution line and
 * sound set, integer cost, experience and price fields, and float speed and stamina tuning values.
 * Only monster_id is the key, and static members carry the table name and label. Several other
 * classes in this folder also carry a monster_id property.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMonster
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Because the list is built inside the getter, each access allocates a new
                // one-element list.
                List<string> pkey = new List<string>() { "monster_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "モンスターデータ";
        public static string TABLE_NAME = "monster";

        public int action_skill_id { get; set; }
        public int attirbute_type { get; set; }
        public int base_power_up_cost { get; set; }
        public int base_power_up_exp { get; set; }
        public int base_price { get; set; }
        public float base_speed_power_up { get; set; }
        public float base_stamina_power_up { get; set; }
        public int evolution_line_id { get; set; }
        public int leader_skill_id { get; set; }
        public int model_id { get; set; }
        public int monster_category { get; set; }
        public int monster_family { get; set; }
        public int monster_id { get; set; }
        public int monster_type { get; set; }
        public int power_up_exp_id { get; set; }
        public int power_up_type { get; set; }
        public int rare { get; set; }
        public int se_set_id { get; set; }
        public float speed_down_limit { get; set; }
        public float speed_power_up_limit { get; set; }
        public float stamina_power_up_limit { get; set; }
        public float stamina_recovery { get; set; }

        /// <summary>
        /// The constructor sets nothing, so all 22 properties start at 0, or 0f for the float ones.
        /// </summary>
        public DataMonster()
        {
        }
    }
}
