using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocMatchingDesignEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocMatchingDesignEntityComparator : Comparator, IComparer<DocMatchingDesignEntity>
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
			/// NONE and any value without a case below make Compare return 0, so every pair counts
			/// as equal and a stable sort keeps the current order.
			/// </summary>
			NONE = 0,
			MATCHING_DESIGN_ID = 1,
			DATA_STATUS = 2,
			MATCHING_DESIGN_NAME = 3,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.MATCHING_DESIGN_ID;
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
		public DocMatchingDesignEntityComparator()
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
		public DocMatchingDesignEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The sort key, order and language are fixed here; changing
			// ToolDataContainer.LanguageCode later does not affect a comparator already built.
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
		public DocMatchingDesignEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocMatchingDesignEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocMatchingDesignEntity x, DocMatchingDesignEntity y)
		{
			// The instance comparer only forwards to the static Compare with its stored settings,
			// so both paths always order the same way.
			int result = DocMatchingDesignEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocMatchingDesignEntity x,
				DocMatchingDesignEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// A name sort indexes the text dictionary by languageCode on both entities, so an
			// entity without text for that language throws instead of sorting last.
			switch (sort) {
				case Sort.MATCHING_DESIGN_ID:
					// Ids are compared as numbers, so 10 sorts after 9 rather than between 1 and 2
					// as it would as text.
					return Comparator.compare(x.DocMatchingDesign.MatchingDesignId, y.DocMatchingDesign.MatchingDesignId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes are compared by their numeric enum value, so reordering or
					// renumbering DataStatusCode changes the sort result.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.MATCHING_DESIGN_NAME:
					return Comparator.compare(x.DocMatchingDesignTextDictionary[languageCode].MatchingDesignName, y.DocMatchingDesignTextDictionary[languageCode].MatchingDesignName, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
