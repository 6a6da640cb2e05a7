/*
 * Defines one team member of a rival: monster id and level, action skill level, a dash value, and
 * float speed and stamina bonus rates. Each object is one rival_monster row with static metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRivalMonster
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // rival_id and team_member form the key, so a rival's team is a set of rows, one
                // per team_member value, and monster_id may repeat.
                List<string> pkey = new List<string>() { "rival_id", "team_member", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ライバルデータ：モンスター";
        public static string TABLE_NAME = "rival_monster";

        public int action_skill_level { get; set; }
        public int dash { get; set; }
        public int monster_id { get; set; }
        public int monster_level { get; set; }
        public int rival_id { get; set; }
        public float speed_bonus_rate { get; set; }
        public float stamina_bonus_rate { get; set; }
        public int team_member { get; set; }

        public DataRivalMonster()
        {
        }
    }
}
