/*
 * Adds a numbered start and end DateTime window to a schedule; each object is one
 * schedule_time_span row with a static table name, label and key list.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataScheduleTimeSpan
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // schedule_id and slot_id form the key, so one schedule may have several windows,
                // one per slot value.
                List<string> pkey = new List<string>() { "schedule_id", "slot_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "スケジュールデータ：期間";
        public static string TABLE_NAME = "schedule_time_span";

        public DateTime end_date { get; set; }
        public int schedule_id { get; set; }
        public int slot_id { get; set; }
        public DateTime start_date { get; set; }

        public DataScheduleTimeSpan()
        {
        }
    }
}
