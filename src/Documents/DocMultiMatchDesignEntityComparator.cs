/*
 * Orders multi-match design entities by one chosen key: design ID, data status, or the design name
 * in a chosen language. Key, order and language are fixed when the comparer is built; the instance
 * Compare forwards them to the static Compare, which picks the two values in a switch and lets the
 * inherited compare helper apply the sort order.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// マルチマッチデザインの比較クラス
	/// </summary>
	public class DocMultiMatchDesignEntityComparator : Comparator, IComparer<DocMultiMatchDesignEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// Values are implicit from zero, so adding a member before the end renumbers those
			/// after it.
			/// </summary>
			NONE,
			MULTI_MATCH_DESIGN_ID,
			DATA_STATUS,
			MULTI_MATCH_DESIGN_NAME,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.MULTI_MATCH_DESIGN_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocMultiMatchDesignEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocMultiMatchDesignEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Unlike the default constructor, which keeps the ID key and the language read from
			// the global container at creation, this one takes all three from the caller.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocMultiMatchDesignEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocMultiMatchDesignEntity x, DocMultiMatchDesignEntity y)
		{
			var result = Compare(x, y, this.sort, this.SortOrder, this.languageCode);
			return result;
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="sort"></param>
		/// <param name="sortOrder"></param>
		/// <returns></returns>
		public static int Compare(DocMultiMatchDesignEntity x, DocMultiMatchDesignEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.MULTI_MATCH_DESIGN_ID:
					return compare(x.DocMultiMatchDesign.MultiMatchDesignId, y.DocMultiMatchDesign.MultiMatchDesignId, sortOrder);
				case Sort.DATA_STATUS:
					// Data status codes are compared by their integer values rather than by name.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.MULTI_MATCH_DESIGN_NAME:
					// A text for languageCode must exist in both entities, or the dictionary
					// indexer throws KeyNotFoundException.
					return compare(x.DocMultiMatchDesignTextDictionary[languageCode].MultiMatchDesignName, y.DocMultiMatchDesignTextDictionary[languageCode].MultiMatchDesignName, sortOrder);
				// NONE and unlisted values yield 0, so the comparer then treats every pair as
				// equal.
				default:
					break;
			}
			return 0;
		}
	}
}
