/*
 * Orders banner entities by one chosen key: banner ID, data status, display location, user
 * segment, or the banner name in a chosen language. Key, order and language are set at
 * construction, and the instance Compare forwards them to the static Compare, which selects the
 * paired values in a switch and lets the inherited compare helper apply the order.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// バナーの比較クラス
	/// </summary>
	public class DocBannerEntityComparator : Comparator, IComparer<DocBannerEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// Values are implicit from zero, so adding a member anywhere but the end shifts the
			/// numbers of those after it.
			/// </summary>
			NONE,
			BANNER_ID,
			DATA_STATUS,
			BANNER_NAME,
			DISPLAY_LOCATION,
			USER_SEGMENT,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.BANNER_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocBannerEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocBannerEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The default constructor keeps the ID key and the language read from the global
			// container when the comparer is created; this constructor sets all three explicitly.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocBannerEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocBannerEntity x, DocBannerEntity y)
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
		public static int Compare(DocBannerEntity x, DocBannerEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.BANNER_ID:
					return compare(x.DocBanner.BannerId, y.DocBanner.BannerId, sortOrder);
				case Sort.DATA_STATUS:
					// Status and display location codes are compared as integers, so the order
					// follows each enum's numbering rather than its names.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.DISPLAY_LOCATION:
					return compare((int)x.DocBanner.DisplayLocationCode, (int)y.DocBanner.DisplayLocationCode, sortOrder);
				case Sort.USER_SEGMENT:
					return compare(x.DocBanner.UserSegmentId, y.DocBanner.UserSegmentId, sortOrder);
				case Sort.BANNER_NAME:
					// Name sorting needs a text for languageCode in both entities; a missing entry
					// throws KeyNotFoundException.
					return compare(x.DocBannerTextDictionary[languageCode].BannerName, y.DocBannerTextDictionary[languageCode].BannerName, sortOrder);
				// NONE and any unlisted value yield 0, treating every pair as equal.
				default:
					break;
			}
			return 0;
		}
	}
}
