/*
 * Compares DocRivalEntity items by rival id, data status, start dash level, nice touch level or
 * the rival name in one language. An instance stores the column, SortOrder and language and
 * forwards them to the static Compare, which gives each field pair to Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocRivalEntityComparator : Comparator, IComparer<DocRivalEntity>
	{
		public enum Sort
		{
			NONE,
			RIVAL_ID,
			DATA_STATUS,
			RIVAL_NAME,
			START_DASH_LEVEL,
			NICE_TOUCH_LEVEL,
		}

		private Sort sort = Sort.RIVAL_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocRivalEntityComparator()
		{}

		public DocRivalEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocRivalEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocRivalEntity x, DocRivalEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		/// <summary>
		/// The switch reads DocRival or the text dictionary of both arguments. A null x, y or
		/// DocRival therefore throws in every case except the default, which returns 0.
		/// </summary>
		public static int Compare (DocRivalEntity x, DocRivalEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.RIVAL_ID:
					return Comparator.compare(x.DocRival.RivalId, y.DocRival.RivalId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.START_DASH_LEVEL:
					return Comparator.compare(x.DocRival.StartDashLevel, y.DocRival.StartDashLevel, sortOrder);

				case Sort.NICE_TOUCH_LEVEL:
					return Comparator.compare(x.DocRival.NiceTouchLevel, y.DocRival.NiceTouchLevel, sortOrder);

				case Sort.RIVAL_NAME:
					// The names compared are those under languageCode, so both entities need an
					// entry for that language.
					return Comparator.compare(x.DocRivalTextDictionary[languageCode].RivalName, y.DocRivalTextDictionary[languageCode].RivalName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
