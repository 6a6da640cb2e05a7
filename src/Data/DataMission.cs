/*
 * Represents one mission row: integer ids, kind, type, sort order and view settings, plus the
 * strings param, trans_view_param and google_achievement_id. Static members give the table name,
 * label and single-column key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMission
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Only mission_id is in the key, so key_mission_id and reward_model_id are
                // ordinary columns here.
                List<string> pkey = new List<string>() { "mission_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ミッションデータ";
        public static string TABLE_NAME = "mission";

        public int key_mission_id { get; set; }
        public int mission_id { get; set; }
        public int mission_kind { get; set; }
        public int mission_type { get; set; }
        public string param { get; set; }
        public int reward_model_id { get; set; }
        public int sort_order { get; set; }
        public int trans_view { get; set; }
        public string trans_view_param { get; set; }
        public string google_achievement_id { get; set; }

        /// <summary>
        /// After this constructor the string properties are null and the integers are 0.
        /// </summary>
        public DataMission()
        {
        }
    }
}
