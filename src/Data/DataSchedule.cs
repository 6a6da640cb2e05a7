/*
 * Describes one schedule row: a kind, type and data id, a day of week, a mail delivery type, a
 * user segment id, and start and end DateTime values. It is keyed by schedule_id and has static
 * table metadata.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataSchedule
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "schedule_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "スケジュールデータ";
        public static string TABLE_NAME = "schedule";

        public int data_id { get; set; }
        public int day_of_week { get; set; }
        /// <summary>
        /// Unset DateTime properties stay at DateTime.MinValue, and this class stores start_date
        /// and end_date as given, with no check on their order.
        /// </summary>
        public DateTime end_date { get; set; }
        public int mail_delivery_type { get; set; }
        public int schedule_id { get; set; }
        public int schedule_kind { get; set; }
        public int schedule_type { get; set; }
        public DateTime start_date { get; set; }
        /// <summary>
        /// This property has the same name as the key column of DataUserSegment.
        /// </summary>
        public int user_segment_id { get; set; }

        public DataSchedule()
        {
        }
    }
}
