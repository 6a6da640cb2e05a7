/*
 * Gives a monster's float speed and stamina at one level, a single monster_level row, with a
 * static table name, label and key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMonsterLevel
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is monster_id and level together, so a monster's growth is stored as a
                // set of rows, one per level value.
                List<string> pkey = new List<string>() { "monster_id", "level", };
                return pkey;
            }
        }

        public static string DATA_NAME = "モンスターデータ：レベル";
        public static string TABLE_NAME = "monster_level";

        public int level { get; set; }
        public int monster_id { get; set; }
        public float speed { get; set; }
        public float stamina { get; set; }

        public DataMonsterLevel()
        {
        }
    }
}
