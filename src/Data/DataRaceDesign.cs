/*
 * Holds one race_design row, an integer id and one string param, with static key, label and
 * table-name members.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataRaceDesign
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> pkey = new List<string>() { "race_design_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "レース係数データ";
        public static string TABLE_NAME = "race_design";

        public string param { get; set; }
        public int race_design_id { get; set; }

        /// <summary>
        /// The empty constructor leaves param null and the id at 0.
        /// </summary>
        public DataRaceDesign()
        {
        }
    }
}
