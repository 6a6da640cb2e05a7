/*
 * Stores a race's name and description in one language as a race_text row, with static metadata
 * for its table and composite key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key combines language and race_id, which gives one text row per race for
                // each language.
                List<string> pkey = new List<string>() { "language", "race_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レースデータ：テキスト";
        public static string TABLE_NAME = "race_text";

        public string description { get; set; }
        public int language { get; set; }
        public int race_id { get; set; }
        public string race_name { get; set; }

        public DataRaceText()
        {
        }
    }
}
