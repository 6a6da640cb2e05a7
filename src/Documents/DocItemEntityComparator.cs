using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocItemEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocItemEntityComparator : Comparator, IComparer<DocItemEntity>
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
			/// NONE and unhandled values make Compare return 0, so all items compare equal and the
			/// order stays as it was under a stable sort.
			/// </summary>
			NONE = 0,
			ITEM_ID = 1,
			DATA_STATUS = 2,
			ITEM_NAME = 3,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.ITEM_ID;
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
		public DocItemEntityComparator()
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
		public DocItemEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Key, order and language are captured here; the global language read by the shorter
			// constructor is taken only at construction.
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
		public DocItemEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocItemEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocItemEntity x, DocItemEntity y)
		{
			// Delegates to the static Compare with the stored settings.
			int result = DocItemEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocItemEntity x,
				DocItemEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// The name sort indexes DocItemTextDictionary by languageCode for both items, so a
			// missing language entry throws.
			switch (sort) {
				case Sort.ITEM_ID:
					return Comparator.compare(x.DocItem.ItemId, y.DocItem.ItemId, sortOrder);
				case Sort.DATA_STATUS:
					// Status sorts by the integer enum value, so renumbering DataStatusCode
					// reorders the list.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.ITEM_NAME:
					return Comparator.compare(x.DocItemTextDictionary[languageCode].ItemName, y.DocItemTextDictionary[languageCode].ItemName, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
