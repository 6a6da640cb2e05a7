/*
 * Holds a serial code's name and description in one language as a serial_code_text row, with
 * static metadata for the table and its two-column key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataSerialCodeText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // Language and serial_code_id together form the key, which gives one text row per
                // code for each language.
                List<string> pkey = new List<string>() { "language", "serial_code_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "シリアルコードデータ：テキスト";
        public static string TABLE_NAME = "serial_code_text";
        public string description { get; set; }
        public int language { get; set; }
        public int serial_code_id { get; set; }
        public string serial_code_name { get; set; }

        public DataSerialCodeText()
        {
        }
    }
}
