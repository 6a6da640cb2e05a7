using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocSeasonEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocSeasonEntityComparator : Comparator, IComparer<DocSeasonEntity>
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
			/// No name sort exists for seasons, so languageCode is never read; NONE and unknown
			/// values return 0.
			/// </summary>
			NONE = 0,
			SEASON_ID = 1,
			DATA_STATUS = 2,
			START_DATE = 3,
			END_DATE = 4,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.SEASON_ID;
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
		public DocSeasonEntityComparator()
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
		public DocSeasonEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The language is stored for a uniform constructor shape but none of the season cases
			// use it.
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
		public DocSeasonEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocSeasonEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocSeasonEntity x, DocSeasonEntity y)
		{
			int result = DocSeasonEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocSeasonEntity x,
				DocSeasonEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// Start and end dates are compared as stored; seasons sharing a date compare equal
			// with no id tiebreak.
			switch (sort) {
				case Sort.SEASON_ID:
					return Comparator.compare(x.DocSeason.SeasonId, y.DocSeason.SeasonId, sortOrder);
				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.START_DATE:
					return Comparator.compare(x.DocSeason.StartDate, y.DocSeason.StartDate, sortOrder);
				case Sort.END_DATE:
					return Comparator.compare(x.DocSeason.EndDate, y.DocSeason.EndDate, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
