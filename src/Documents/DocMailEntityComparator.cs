/*
 * Orders DocMailEntity records by one field chosen from Sort, in the direction held by the
 * SortOrder property inherited from Comparator. The instance Compare passes the stored key, order
 * and language to the static Compare, which switches on the key: id, status and category are
 * compared as ints, while name, title and message come from each entity's text dictionary for the
 * chosen language. Unless a language is passed in, the field takes ToolDataContainer.LanguageCode
 * as read when the comparator is constructed.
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
	///	@brief	DocMailEntity comparator.
	///
	///
	///-------------------------------------------------------------------------
	public class DocMailEntityComparator : Comparator, IComparer<DocMailEntity>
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
			/// NONE, like any value the switch does not list, makes every pair compare as 0.
			/// </summary>
			NONE = 0,
			MAIL_ID = 1,
			DATA_STATUS = 2,
			/// <summary>
			/// MAIL_NAME, TITLE and MESSAGE read per-language text, so both entities need an entry
			/// for the comparator's language.
			/// </summary>
			MAIL_NAME = 3,
			MAIL_CATEGORY = 4,
			TITLE = 5,
			MESSAGE = 6,
		}

		#region Private member variables.

		///-------------------------------------------------------------------------
		///	@breif	Sort.
		///-------------------------------------------------------------------------
		private Sort sort = Sort.MAIL_ID;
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
		public DocMailEntityComparator()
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
		public DocMailEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			// SortOrder is inherited from Comparator and passed to every comparison made by this
			// instance.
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
		public DocMailEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{
		}


		///-------------------------------------------------------------------------
		///
		///
		///	@brief	Comare. IComparer<DocMailEntity>.Compare.
		///
		///	@param	x			Compare 1.
		///	@param	y			Compare 2.
		///
		///	@return		する〜。
		///
		///-------------------------------------------------------------------------
		public int Compare(DocMailEntity x, DocMailEntity y)
		{
			// Delegates so that the static overload can also be called with a one-off key, order
			// and language.
			int result = DocMailEntityComparator.Compare(x, y, this.sort, this.SortOrder, this.languageCode);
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
		public static int Compare(DocMailEntity x,
				DocMailEntity y,
				Sort sort,
				SortOrder sortOrder,
				LanguageCode languageCode)
		{
			// Each case hands both values plus sortOrder to Comparator.compare, which applies the
			// direction.
			switch (sort) {
				case Sort.MAIL_ID:
					return Comparator.compare(x.DocMail.MailId, y.DocMail.MailId, sortOrder);
				case Sort.DATA_STATUS:
					// Status and category codes are compared by their underlying int values, not
					// by their names.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.MAIL_NAME:
					// Both entities are indexed with the same languageCode, so a missing entry on
					// either side stops the comparison.
					return Comparator.compare(x.DocMailTextDictionary[languageCode].MailName, y.DocMailTextDictionary[languageCode].MailName, sortOrder);
				case Sort.MAIL_CATEGORY:
					return Comparator.compare((int)x.DocMail.MailEditorCategoryCode, (int)y.DocMail.MailEditorCategoryCode, sortOrder);
				case Sort.TITLE:
					return Comparator.compare(x.DocMailTextDictionary[languageCode].Title, y.DocMailTextDictionary[languageCode].Title, sortOrder);
				case Sort.MESSAGE:
					return Comparator.compare(x.DocMailTextDictionary[languageCode].Message, y.DocMailTextDictionary[languageCode].Message, sortOrder);
			}
			// Reached for NONE or an unlisted key, so all items tie.
			return 0;
		}

		#endregion Public methods.
	}
}
