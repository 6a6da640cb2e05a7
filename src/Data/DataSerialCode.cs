/*
 * Links a serial code id to an event id and a mail id; each object is one serial_code row with a
 * static table name, label and key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataSerialCode
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key list holds only serial_code_id, which matches the property of that name
                // below.
                List<string> pkey = new List<string>() { "serial_code_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "シリアルコード管理データ";
        public static string TABLE_NAME = "serial_code";
        public int event_id { get; set; }
        public int mail_id { get; set; }
        public int serial_code_id { get; set; }

        public DataSerialCode()
        {
        }
    }
}
