/*
 * Holds a user segment's name and description in one language as a user_segment_text row, with
 * static metadata for its table and composite key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataUserSegmentText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key puts language first, then user_segment_id, so each segment has one text
                // row per language.
                List<string> pkey = new List<string>() { "language", "user_segment_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ユーザーセグメント：テキスト";
        public static string TABLE_NAME = "user_segment_text";
        public string description { get; set; }
        public int language { get; set; }
        public int user_segment_id { get; set; }
        public string user_segment_name { get; set; }

        public DataUserSegmentText()
        {
        }
    }
}
