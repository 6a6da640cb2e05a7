/*
 * Carries the name and description of a medal shop item in one language, one medal_shop_item_text
 * row, with static metadata for the table and its two-column key.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    public class DataMedalShopItemText
    {
        public static List<string> PrimaryKeyList
        {
            get
            {
                // The key is language plus medal_shop_item_id, so one item can have one text row
                // per language; language is listed first.
                List<string> pkey = new List<string>() { "language", "medal_shop_item_id", };
                return pkey;
            }
        }

        public static string DATA_NAME = "メダルショップアイテムデータ：テキスト";
        public static string TABLE_NAME = "medal_shop_item_text";

        public string description { get; set; }
        public int language { get; set; }
        public int medal_shop_item_id { get; set; }
        public string medal_shop_item_name { get; set; }

        public DataMedalShopItemText()
        {
        }
    }
}
