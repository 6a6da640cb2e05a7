/*
 * Orders DocCheckPointEntity objects by checkpoint id, data status or checkpoint name, with the
 * direction taken from SortOrder. The instance Compare passes its stored settings to the static
 * overload.
 */
using System.Collections;
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents{
	public class DocCheckPointEntityComparator : Comparator, IComparer<DocCheckPointEntity>{
		public enum Sort {
			NONE,
			CHECK_POINT_ID,
			DATA_STATUS,
			CHECK_POINT_NAME,
		}
		/// <summary>
		/// With no arguments the comparer sorts by checkpoint id.
		/// </summary>
		private Sort sort = Sort.CHECK_POINT_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;


		public DocCheckPointEntityComparator(){
		}

		public DocCheckPointEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}
		public DocCheckPointEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode){
		}

		public int Compare(DocCheckPointEntity x, DocCheckPointEntity y){
			int ret = Compare(x, y, this.sort, this.SortOrder, this.languageCode);
			return ret;
		}

		public static int Compare(DocCheckPointEntity x, DocCheckPointEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			switch(sort){
				case Sort.CHECK_POINT_ID:
					return Comparator.compare(x.DocCheckPoint.CheckPointId  , y.DocCheckPoint.CheckPointId  , sortOrder);
				case Sort.DATA_STATUS:
					// Status is compared as its integer value, so the order follows the
					// DataStatusCode numbering.
					return Comparator.compare((int)x.DataStatusCode , (int)y.DataStatusCode , sortOrder);
				case Sort.CHECK_POINT_NAME:
					return Comparator.compare(x.DocCheckPoint.CheckPointName , y.DocCheckPoint.CheckPointName , sortOrder);
			}
			// NONE, or any value without a case, leaves the pair equal by returning 0.
			return 0;
		}

	}
}
