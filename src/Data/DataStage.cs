/*
 * Describes one stage row as twelve integer properties: type, order, play type, entry rule id, key
 * item and key stage ids, announce, friend, one_time, notification and attirbute_type. It is keyed
 * by stage_id and has static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataStage
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Only stage_id is the key; DataRaceSeries also holds a stage_id property.
                List<string> pkey = new List<string>() { "stage_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ステージデータ";
        public static string TABLE_NAME = "stage";

        public int announce { get; set; }
        public int entry_rule_id { get; set; }
        public int key_item_id { get; set; }
        public int key_stage_id { get; set; }
        public int one_time { get; set; }
        public int play_type { get; set; }
        public int stage_id { get; set; }
        public int stage_type { get; set; }
        public int stage_order { get; set; }
        public int friend { get; set; }
        public int attirbute_type { get; set; }
        public int notification { get; set; }

        /// <summary>
        /// The empty constructor leaves all twelve values at 0.
        /// </summary>
        public DataStage()
        {
        }
    }
}
