/*
 * Carries a reward box name and description for one language as a reward_box_text row, with static
 * table metadata and a key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRewardBoxText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language and reward_box_id form the key, so the key allows one text row for each
                // box and language.
                List<string> pkey = new List<string>() { "language", "reward_box_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "報酬箱データ：テキスト";
        public static string TABLE_NAME = "reward_box_text";

        public string description { get; set; }
        public int language { get; set; }
        public int reward_box_id { get; set; }
        public string reward_box_name { get; set; }

        public DataRewardBoxText()
        {
        }
    }
}
