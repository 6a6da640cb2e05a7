/*
 * Holds a season id with its start and end DateTime values, one season row, with static key, label
 * and table-name members.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataSeason
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "season_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "シーズンデータ";
        public static string TABLE_NAME = "season";

        /// <summary>
        /// Both dates stay at DateTime.MinValue until a setter runs.
        /// </summary>
        public DateTime end_date { get; set; }
        public int season_id { get; set; }
        public DateTime start_date { get; set; }

        public DataSeason()
        {
        }
    }
}
