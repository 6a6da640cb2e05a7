/*
 * Records an integer attribute_match value for one monster and one attribute type; each object is
 * one monster_attribute row with static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMonsterAttribute
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is monster_id then attribute_type, so the key allows one match value for
                // each monster and attribute type.
                List<string> pkey = new List<string>() { "monster_id", "attribute_type", };
                return pkey;
            }
        }

        public static string DATA_NAME = "モンスターデータ：地形適性";
        public static string TABLE_NAME = "monster_attribute";

        public int attribute_match { get; set; }
        public int attribute_type { get; set; }
        public int monster_id { get; set; }

        public DataMonsterAttribute()
        {
        }
    }
}
