using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocItemShopEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocItemShopEntityComparator : Comparator, IComparer<DocItemShopEntity>
	{
		///-------------------------------------------------------------------------
		///
		///
		///	@breif	Sort.
		///
		///
		///-------------------------------------------------------------------------
		public enum Sort
		{
			/// <summary>
			/// NONE and unknown values make Compare return 0 for every pair, leaving the current
			/// order as it is under a stable sort.
			/// </summary>
			NONE = 0,
			ITEM_SHOP_ID = 1,
			DATA_STATUS = 2,
			ITEM_SHOP_NAME = 3,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.ITEM_SHOP_ID;
		///-------------------------------------------------------------------------
		///	@breif	Language.
		///-------------------------------------------------------------------------
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		#endregion Private member variables.

		#region Public methods.


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Constructor. Default.
		///
		///
		///-------------------------------------------------------------------------
		public DocItemShopEntityComparator()
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Constructor.
		///
		///	@param	sort		Sort. see Sort.
		///	@param	sortOrder	Sort order. see SortOrder.
		///	@param	languageCode		Language code. see LanguageCode.
		///
		///-------------------------------------------------------------------------
		public DocItemShopEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Key, order and language are fixed when the comparator is built; a later language
			// switch needs a new instance.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Constructor.
		///
		///	@param	sort		Sort. see Sort.
		///	@param	sortOrder	Sort order. see SortOrder.
		///
		///-------------------------------------------------------------------------
		public DocItemShopEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocItemShopEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocItemShopEntity x, DocItemShopEntity y)
		{
			// Delegates to the static Compare so both entry points use the same rules.
			int result = DocItemShopEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
			return result;
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///	@param	sort		Sort. see Sort.
		///	@param	sortOrder	Sort order. see SortOrder.
		///	@param	languageCode		Language code. see LanguageCode.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public static int Compare(DocItemShopEntity x,
				DocItemShopEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// The name sort reads the text dictionary for languageCode on both entities, and a
			// shop without text in that language throws.
			switch (sort) {
				case Sort.ITEM_SHOP_ID:
					return Comparator.compare(x.DocItemShop.ItemShopId, y.DocItemShop.ItemShopId, sortOrder);
				case Sort.DATA_STATUS:
					// Status is compared as its integer enum value, so the numbering of
					// DataStatusCode decides the order.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.ITEM_SHOP_NAME:
					return Comparator.compare(x.DocItemShopTextDictionary[languageCode].ItemShopName, y.DocItemShopTextDictionary[languageCode].ItemShopName, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
