/*
 * Holds one product slot of an item shop: the item sold and how many one purchase gives, prices in
 * crystal, gold and medal, and a payment_type code. The key is item_shop_id with slot_id, so one
 * shop lists several goods.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// アイテムショップ商品データ.
	/// </summary>
	public class DataItemShopGoods {

		//! (購入単位)クリスタル
		public int crystal { get; set; }

		//! (購入単位)ゴールド
		public int gold { get; set; }

		//! 販売アイテムの図鑑コード
		public int item_id { get; set; }

		//! アイテムショップID
		public int item_shop_id { get; set; }

		//! 一度の購入で提供されるアイテム数
		public int num_item { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		//! メダル
		public int medal { get; set; }

		//! 支払い金額 -> ItemShopPaymentType を参照
		public int payment_type { get; set; }

		/// <summary>
		/// All three prices and the counts start at 0 until assigned.
		/// </summary>
		public DataItemShopGoods()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				return new List<string>{ "item_shop_id", "slot_id" };
			}
		}

		public static string DATA_NAME = "アイテムショップ商品データ";

		public static string TABLE_NAME = "item_shop_goods";
	}
}
