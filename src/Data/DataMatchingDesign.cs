/*
 * Holds one row of the matching_design table as a plain object: an integer id and a single string
 * param, plus static key, label and table-name members that describe the row.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMatchingDesign
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // A new list is built on every get, so a caller that edits the returned list does
                // not affect later callers.
                List<string> pkey = new List<string>() { "matching_design_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "マッチング係数データ";
        public static string TABLE_NAME = "matching_design";

        public string param { get; set; }
        public int matching_design_id { get; set; }

        public DataMatchingDesign()
        {
        }
    }
}
