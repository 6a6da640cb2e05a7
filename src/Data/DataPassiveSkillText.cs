/*
 * Carries a passive skill's name and description for one language, one passive_skill_text row,
 * with a static table name, label and key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataPassiveSkillText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language plus passive_skill_id form the key, which gives one text row for each
                // skill in each language.
                List<string> pkey = new List<string>() { "language", "passive_skill_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "特性データ：テキスト";
        public static string TABLE_NAME = "passive_skill_text";
        public string description { get; set; }
        public int language { get; set; }
        public int passive_skill_id { get; set; }
        public string passive_skill_name { get; set; }

        public DataPassiveSkillText()
        {
        }
    }
}
