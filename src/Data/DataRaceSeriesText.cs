/*
 * Holds a race series name and description in one language, one race_series_text row, with a
 * static table name, label and key list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceSeriesText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key lists language before race_series_id, and each string spells a property
                // of this class exactly.
                List<string> pkey = new List<string>() { "language", "race_series_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "大会データ：テキスト";
        public static string TABLE_NAME = "race_series_text";

        public string description { get; set; }
        public int language { get; set; }
        public int race_series_id { get; set; }
        public string race_series_name { get; set; }

        public DataRaceSeriesText()
        {
        }
    }
}
