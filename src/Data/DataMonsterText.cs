/*
 * Stores a monster's name and description in one language as a monster_text row, with static
 * metadata for the table and its composite key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMonsterText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language comes before monster_id in the key, and both strings spell property
                // names below exactly.
                List<string> pkey = new List<string>() { "language", "monster_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "モンスターデータ：テキスト";
        public static string TABLE_NAME = "monster_text";

        public string description { get; set; }
        public int language { get; set; }
        public int monster_id { get; set; }
        public string monster_name { get; set; }
        
        public DataMonsterText()
        {
        }
    }
}
