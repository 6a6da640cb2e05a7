/*
 * Compares DocCourseEntity items by course id, data status or course name, in the given SortOrder.
 * The instance Compare forwards the stored settings to the static Compare, which hands each field
 * pair to Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocCourseEntityComparator : Comparator, IComparer<DocCourseEntity>
	{
		public enum Sort
		{
			NONE,
			COURSE_ID,
			DATA_STATUS,
			COURSE_NAME,
		}

		private Sort sort = Sort.COURSE_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocCourseEntityComparator()
		{}

		/// <summary>
		/// This sets all three settings at once. The two-argument overload takes the language from
		/// ToolDataContainer at the moment of the call.
		/// </summary>
		public DocCourseEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocCourseEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocCourseEntity x, DocCourseEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		public static int Compare (DocCourseEntity x, DocCourseEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.COURSE_ID:
					return Comparator.compare(x.DocCourse.CourseId, y.DocCourse.CourseId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.COURSE_NAME:
					// Both entities need an entry for languageCode in DocCourseTextDictionary,
					// because the name is read from that entry.
					return Comparator.compare(x.DocCourseTextDictionary[languageCode].CourseName, y.DocCourseTextDictionary[languageCode].CourseName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
