using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	///-------------------------------------------------------------------------
	///
	///
	///	@brief	DocSerialCodeEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocSerialCodeEntityComparator : Comparator, IComparer<DocSerialCodeEntity>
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
			/// NONE and values without a case make Compare return 0, leaving the order unchanged
			/// under a stable sort.
			/// </summary>
			NONE = 0,
			SERIAL_CODE_ID = 1,
			DATA_STATUS = 2,
			SERIAL_CODE_NAME = 3,
			EVENT_ID = 4,
			MAIL_ID = 5,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.SERIAL_CODE_ID;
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
		public DocSerialCodeEntityComparator()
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
		public DocSerialCodeEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Key, order and language are captured once; only SERIAL_CODE_NAME uses the language.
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
		public DocSerialCodeEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocSerialCodeEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocSerialCodeEntity x, DocSerialCodeEntity y)
		{
			// Delegates to the static Compare so both paths agree.
			int result = DocSerialCodeEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocSerialCodeEntity x,
				DocSerialCodeEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// Event and mail ids are compared as stored values; codes with the same event or mail
			// compare equal with no id tiebreak.
			switch (sort) {
				case Sort.SERIAL_CODE_ID:
					return Comparator.compare(x.DocSerialCode.SerialCodeId, y.DocSerialCode.SerialCodeId, sortOrder);
				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.EVENT_ID:
					return Comparator.compare(x.DocSerialCode.EventId, y.DocSerialCode.EventId, sortOrder);
				case Sort.MAIL_ID:
					return Comparator.compare(x.DocSerialCode.MailId, y.DocSerialCode.MailId, sortOrder);
				case Sort.SERIAL_CODE_NAME:
					// The name sort indexes the text dictionary by languageCode for both codes, so
					// a missing language entry throws.
					return Comparator.compare(x.DocSerialCodeTextDictionary[languageCode].SerialCodeName, y.DocSerialCodeTextDictionary[languageCode].SerialCodeName, sortOrder);
			}
			return 0;
		}

		#endregion Public methods.
	}
}
