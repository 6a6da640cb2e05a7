/*
 * Gives an honor point bonus and a mail id for a season and a sub rank; each object is one
 * season_reward row with static metadata.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataSeasonReward
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key pairs season_id with sub_rank, so each sub rank of a season has one
                // bonus and one mail id.
                List<string> pkey = new List<string>() { "season_id", "sub_rank", };
                return pkey;
            }
        }

        public static string DATA_NAME = "シーズン報酬データ";
        public static string TABLE_NAME = "season_reward";

        public int honor_point_bonus { get; set; }
        public int mail_id { get; set; }
        public int season_id { get; set; }
        public int sub_rank { get; set; }

        public DataSeasonReward()
        {
        }
    }
}
