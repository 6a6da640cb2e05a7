/*
 * Defines a user segment through paired minimum and maximum bounds on elapsed days, player level,
 * player sub rank and total login count, plus a platform value. It is keyed by user_segment_id and
 * has static table metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataUserSegment
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "user_segment_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "ユーザーセグメント";
        public static string TABLE_NAME = "user_segment";

        /// <summary>
        /// The min and max fields are plain integers; this class does not check that a minimum is
        /// at most its maximum, and it does not apply the bounds itself.
        /// </summary>
        public int max_elapse_days { get; set; }
        public int max_player_level { get; set; }
        public int max_player_sub_rank { get; set; }
        public int max_total_login_count { get; set; }
        public int min_elapse_days { get; set; }
        public int min_player_level { get; set; }
        public int min_player_sub_rank { get; set; }
        public int min_total_login_count { get; set; }
        public int platform { get; set; }
        public int user_segment_id { get; set; }

        public DataUserSegment()
        {
        }
    }
}
