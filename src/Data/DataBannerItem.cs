/*
 * Holds one slot of a banner: the model shown, the view to open and that view's parameter string.
 * The key is banner_id with slot_id, so one banner can hold several slots.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// バナーデータ：アイテム.
	/// </summary>
	public class DataBannerItem {

		//! バナーID
		public int banner_id { get; set; }

		//! モデルID
		public int model_id { get; set; }

		//! スロットID
		public int slot_id { get; set; }

		//! 遷移先のViewのID -> EVIEWID を参照
		public int trans_view { get; set; }

		//! 遷移先のViewに対するパラメータ
		public string trans_view_param { get; set; }

		public DataBannerItem()
		{
		}

		public static List<string> PrimaryKeyList
		{
			get
			{
				// For example, banner 5 with slots 1 and 2 gives two rows, keyed (5,1) and (5,2).
				return new List<string>{ "banner_id", "slot_id" };
			}
		}

		public static string DATA_NAME = "バナーデータ：アイテム";

		public static string TABLE_NAME = "banner_item";
	}
}
