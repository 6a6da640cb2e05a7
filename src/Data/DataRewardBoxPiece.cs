/*
 * Puts one reward id into a numbered slot of a reward box, together with a float rate; each object
 * is one reward_box_piece row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRewardBoxPiece
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is reward_box_id and slot_id, so a box holds several pieces, and the
                // same reward_id may appear in more than one slot.
                List<string> pkey = new List<string>() { "reward_box_id", "slot_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "報酬箱データ：報酬";
        public static string TABLE_NAME = "reward_box_piece";

        public float rate { get; set; }
        public int reward_box_id { get; set; }
        public int reward_id { get; set; }
        public int slot_id { get; set; }

        public DataRewardBoxPiece()
        {
        }
    }
}
