/*
 * Orders DocMedalShopItemEntity records by one field chosen from Sort, in the direction held by
 * the SortOrder property inherited from Comparator. The instance Compare forwards its stored key,
 * order and language to the static Compare, whose switch reads the field from the entity's
 * DocMedalShopItem, or, for the name key, from its text dictionary for the chosen language. The
 * language defaults to ToolDataContainer.LanguageCode as read when the comparator is built.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocMedalShopItemEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocMedalShopItemEntityComparator : Comparator, IComparer<DocMedalShopItemEntity>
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
			/// NONE, like any value without a case, makes every pair compare as 0.
			/// </summary>
			NONE = 0,
			MEDAL_SHOP_ITEM_ID = 1,
			DATA_STATUS = 2,
			/// <summary>
			/// MEDAL_SHOP_ITEM_NAME is the only key that reads per-language text; the others read
			/// DocMedalShopItem directly.
			/// </summary>
			MEDAL_SHOP_ITEM_NAME = 3,
			/// <summary>
			/// The type code is compared by its underlying int value, not by its name.
			/// </summary>
			MEDAL_SHOP_ITEM_TYPE = 4,
			EXTENSION_LEVEL = 5,
			MEDAL = 6,
			EXTENSION = 7,
			MODEL_ID = 8,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.MEDAL_SHOP_ITEM_ID;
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
		public DocMedalShopItemEntityComparator()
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
		public DocMedalShopItemEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Keys, order and language are fixed once per instance; a different sort needs a new
			// comparator or the static Compare.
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
		public DocMedalShopItemEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocMedalShopItemEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocMedalShopItemEntity x, DocMedalShopItemEntity y)
		{
			// Delegates so that the static overload can also be called with a one-off key, order
			// and language.
			int result = DocMedalShopItemEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocMedalShopItemEntity x,
				DocMedalShopItemEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// Case order differs from enum order but has no effect, since exactly one case matches
			// a given key.
			switch (sort) {
				case Sort.MEDAL_SHOP_ITEM_ID:
					return Comparator.compare(x.DocMedalShopItem.MedalShopItemId, y.DocMedalShopItem.MedalShopItemId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes are compared by their underlying int values.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.MEDAL_SHOP_ITEM_TYPE:
					// The type code is cast to int, so ordering follows its numeric values.
					return Comparator.compare((int)x.DocMedalShopItem.MedalShopItemTypeCode, (int)y.DocMedalShopItem.MedalShopItemTypeCode, sortOrder);
				case Sort.EXTENSION_LEVEL:
					return Comparator.compare(x.DocMedalShopItem.ExtensionLevel, y.DocMedalShopItem.ExtensionLevel, sortOrder);
				case Sort.MEDAL:
					return Comparator.compare(x.DocMedalShopItem.Medal, y.DocMedalShopItem.Medal, sortOrder);
				case Sort.EXTENSION:
					return Comparator.compare(x.DocMedalShopItem.Extension, y.DocMedalShopItem.Extension, sortOrder);
				case Sort.MODEL_ID:
					return Comparator.compare(x.DocMedalShopItem.ModelId, y.DocMedalShopItem.ModelId, sortOrder);
				case Sort.MEDAL_SHOP_ITEM_NAME:
					// Both entities are indexed with the same languageCode and each needs an entry
					// for it.
					return Comparator.compare(x.DocMedalShopItemTextDictionary[languageCode].MedalShopItemName, y.DocMedalShopItemTextDictionary[languageCode].MedalShopItemName, sortOrder);
			}
			// Reached for NONE or an unlisted key, so all items tie.
			return 0;
		}

		#endregion Public methods.
	}
}
