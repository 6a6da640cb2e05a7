/*
 * Orders DocCheckPointItemEntity objects by item id, data status, effect type or the item name in
 * one language. The instance Compare hands its stored sort, SortOrder and language to the static
 * overload.
 */
using System.Collections;
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents{
	public class DocCheckPointItemEntityComparator : Comparator, IComparer<DocCheckPointItemEntity>{
		public enum Sort {
			NONE,
			CHECK_POINT_ITEM_ID,
			DATA_STATUS,
			CHECK_POINT_ITEM_NAME,
			CHECK_POINT_ITEM_EFFECT_TYPE,
		}
		private Sort sort = Sort.CHECK_POINT_ITEM_ID;
		/// <summary>
		/// Captured from ToolDataContainer when the comparer is created, so later language changes
		/// do not affect an existing comparer.
		/// </summary>
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;


		public DocCheckPointItemEntityComparator(){
		}

		public DocCheckPointItemEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}
		public DocCheckPointItemEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode){
		}

		public int Compare(DocCheckPointItemEntity x, DocCheckPointItemEntity y){
			int ret = Compare(x, y, this.sort, this.SortOrder, this.languageCode);
			return ret;
		}

		public static int Compare(DocCheckPointItemEntity x, DocCheckPointItemEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			switch(sort){
				case Sort.CHECK_POINT_ITEM_ID:
					return Comparator.compare(x.DocCheckPointItem.CheckPointItemId  , y.DocCheckPointItem.CheckPointItemId  , sortOrder);
				case Sort.DATA_STATUS:
					// Status here and effect type below are compared by the integer values of
					// their enums.
					return Comparator.compare((int)x.DataStatusCode , (int)y.DataStatusCode , sortOrder);
				case Sort.CHECK_POINT_ITEM_EFFECT_TYPE:
					return Comparator.compare((int)x.DocCheckPointItem.CheckPointItemEffectTypeCode , (int)y.DocCheckPointItem.CheckPointItemEffectTypeCode , sortOrder);
				case Sort.CHECK_POINT_ITEM_NAME:
					// Both entities need text for languageCode, or the lookup throws
					// KeyNotFoundException.
					return Comparator.compare(x.DocCheckPointItemTextDictionary[languageCode].CheckPointItemName , y.DocCheckPointItemTextDictionary[languageCode].CheckPointItemName , sortOrder);
			}
			// NONE, or any value without a case, makes every pair compare as equal.
			return 0;
		}

	}
}
