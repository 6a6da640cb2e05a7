using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocRaceDesignEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocRaceDesignEntityComparator : Comparator, IComparer<DocRaceDesignEntity>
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
			/// as equal and the list keeps its order under a stable sort.
			/// </summary>
			NONE = 0,
			RACE_DESIGN_ID = 1,
			DATA_STATUS = 2,
			RACE_DESIGN_NAME = 3,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.RACE_DESIGN_ID;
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
		public DocRaceDesignEntityComparator()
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
		public DocRaceDesignEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The sort key, order and language are captured once; later changes to
			// ToolDataContainer.LanguageCode do not reach this instance.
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
		public DocRaceDesignEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocRaceDesignEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocRaceDesignEntity x, DocRaceDesignEntity y)
		{
			// Forwards to the static Compare so the instance and static paths always agree.
			int result = DocRaceDesignEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocRaceDesignEntity x,
				DocRaceDesignEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// The name case indexes the text dictionary with languageCode on both sides, so a
			// missing language entry throws rather than being treated as empty.
			switch (sort) {
				case Sort.RACE_DESIGN_ID:
					return Comparator.compare(x.DocRaceDesign.RaceDesignId, y.DocRaceDesign.RaceDesignId, sortOrder);
				case Sort.DATA_STATUS:
					// Statuses sort by their numeric enum value, so renumbering DataStatusCode
					// changes the order.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.RACE_DESIGN_NAME:
					return Comparator.compare(x.DocRaceDesignTextDictionary[languageCode].RaceDesignName, y.DocRaceDesignTextDictionary[languageCode].RaceDesignName, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
