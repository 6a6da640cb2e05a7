/*
 * Stores a reward's name and description in one language, one reward_text row, with a static table
 * name, label and key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRewardText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The two-column key puts language first and reward_id second, which gives one
                // text row per reward for each language.
                List<string> pkey = new List<string>() { "language", "reward_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "報酬データ：テキスト";
        public static string TABLE_NAME = "reward_text";

        public string description { get; set; }
        public int language { get; set; }
        public int reward_id { get; set; }
        public string reward_name { get; set; }

        public DataRewardText()
        {
        }
    }
}
