/*
 * Stores the title and message of a present in one language as a present_text row, with static
 * metadata for the table and key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataPresentText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language plus present_id form the key, so each present has separate text for
                // each language value.
                List<string> pkey = new List<string>() { "language", "present_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "プレゼントデータ：テキスト";
        public static string TABLE_NAME = "present_text";
        public int language { get; set; }
        public string message { get; set; }
        public int present_id { get; set; }
        public string title { get; set; }

        public DataPresentText()
        {
        }
    }
}
