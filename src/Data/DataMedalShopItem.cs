/*
 * Describes one medal_shop_item row as six integer properties keyed by medal_shop_item_id alone,
 * with a static table name, display label and key-column list.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMedalShopItem
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The single key string spells the medal_shop_item_id property exactly, and each
                // call returns a new list.
                List<string> pkey = new List<string>() { "medal_shop_item_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "メダルショップアイテムデータ";
        public static string TABLE_NAME = "medal_shop_item";

        public int extension { get; set; }
        public int extension_level { get; set; }
        public int medal { get; set; }
        public int medal_shop_item_id { get; set; }
        public int medal_shop_item_type { get; set; }
        public int model_id { get; set; }

        /// <summary>
        /// The empty constructor leaves every property at 0 until a setter assigns it.
        /// </summary>
        public DataMedalShopItem()
        {
        }
    }
}
