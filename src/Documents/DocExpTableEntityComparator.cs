/*
 * Compares DocExpTableEntity items by id, data status or table name. Unlike its sibling comparers,
 * it defaults the language to LanguageCode.en and has no two-argument constructor.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocExpTableEntityComparator : Comparator, IComparer<DocExpTableEntity>
	{
		public enum Sort
		{
			NONE,
			EXP_TABLE_ID,
			DATA_STATUS,
			EXP_TABLE_NAME,
		}

		private Sort sort = Sort.EXP_TABLE_ID;
		private LanguageCode languageCode = LanguageCode.en;

		public DocExpTableEntityComparator()
		{}

		public DocExpTableEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public int Compare (DocExpTableEntity x, DocExpTableEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		public static int Compare (DocExpTableEntity x, DocExpTableEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.EXP_TABLE_ID:
					// The id is read from the entity's own Id, not from DocExpTable.
					return Comparator.compare(x.Id, y.Id, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.EXP_TABLE_NAME:
					// The name comes straight from DocExpTable, with no lookup by language.
					return Comparator.compare(x.DocExpTable.ExpTableName, y.DocExpTable.ExpTableName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
