/*
 * Holds one present row: its id, the reward id it grants and an open_date timestamp. Static
 * members give the table name, label and key.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataPresent
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "present_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "プレゼントデータ";
        public static string TABLE_NAME = "present";

        /// <summary>
        /// If open_date is never assigned, it stays at default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime open_date { get; set; }
        public int present_id { get; set; }
        public int reward_id { get; set; }

        public DataPresent()
        {
        }
    }
}
