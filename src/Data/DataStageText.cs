/*
 * Stores a stage's name and description in one language, one stage_text row, with a static table
 * name, label and key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataStageText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is language and stage_id, which gives one text row per stage for each
                // language.
                List<string> pkey = new List<string>() { "language", "stage_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ステージデータ：テキスト";
        public static string TABLE_NAME = "stage_text";

        public string description { get; set; }
        public int language { get; set; }
        public int stage_id { get; set; }
        public string stage_name { get; set; }

        public DataStageText()
        {
        }
    }
}
