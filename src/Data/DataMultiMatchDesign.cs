/*
 * Holds one multi_match_design row, an integer id and a single string param, with static key,
 * label and table-name members.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMultiMatchDesign
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Each read of this property returns a separate one-element list, so one caller's
                // edits are not seen by another.
                List<string> pkey = new List<string>() { "multi_match_design_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "マルチ対戦係数データ";
        public static string TABLE_NAME = "multi_match_design";

        public string param { get; set; }
        public int multi_match_design_id { get; set; }

        public DataMultiMatchDesign()
        {
        }
    }
}
