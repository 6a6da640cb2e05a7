/*
 * Compares DocGameDesignEntity items by game design id, data status or the game design name in a
 * chosen language. An instance keeps these settings and forwards them to the static Compare, which
 * passes each field pair and the SortOrder to Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocGameDesignEntityComparator : Comparator, IComparer<DocGameDesignEntity>
	{
		public enum Sort
		{
			NONE,
			GAME_DESIGN_ID,
			DATA_STATUS,
			GAME_DESIGN_NAME,
		}

		private Sort sort = Sort.GAME_DESIGN_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		/// <summary>
		/// This keeps GAME_DESIGN_ID and the container's language at construction time. SortOrder
		/// is left at whatever Comparator starts it with.
		/// </summary>
		public DocGameDesignEntityComparator()
		{}

		public DocGameDesignEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocGameDesignEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocGameDesignEntity x, DocGameDesignEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		public static int Compare (DocGameDesignEntity x, DocGameDesignEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.GAME_DESIGN_ID:
					return Comparator.compare(x.DocGameDesign.GameDesignId, y.DocGameDesign.GameDesignId, sortOrder);

				case Sort.DATA_STATUS:
					// Data status codes are compared as ints, so their numeric values decide the
					// order, not their names.
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.GAME_DESIGN_NAME:
					return Comparator.compare(x.DocGameDesignTextDictionary[languageCode].GameDesignName, y.DocGameDesignTextDictionary[languageCode].GameDesignName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
