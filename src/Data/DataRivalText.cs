/*
 * Holds a rival's name and description in one language as a rival_text row, with static metadata
 * for the table and its composite key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRivalText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is language and rival_id, which gives one text row per rival for each
                // language.
                List<string> pkey = new List<string>() { "language", "rival_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ライバルデータ：テキスト";
        public static string TABLE_NAME = "rival_text";

        public string description { get; set; }
        public int language { get; set; }
        public int rival_id { get; set; }
        public string rival_name { get; set; }

        public DataRivalText()
        {
        }
    }
}
