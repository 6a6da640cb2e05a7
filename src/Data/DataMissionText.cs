/*
 * Holds a mission's name and description in one language, one row of mission_text, with static
 * metadata for the table name, label and composite key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMissionText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language comes first in the key, then mission_id, which gives one text row per
                // mission and language.
                List<string> pkey = new List<string>() { "language", "mission_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ミッションデータ：テキスト";
        public static string TABLE_NAME = "mission_text";

        public string description { get; set; }
        public int language { get; set; }
        public int mission_id { get; set; }
        public string mission_name { get; set; }

        public DataMissionText()
        {
        }
    }
}
