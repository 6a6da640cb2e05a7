/*
 * Orders marquee entities by one chosen key: marquee ID, data status, user segment, display
 * location, or the marquee's name or message text in a chosen language. The key, order and
 * language are captured at construction; the instance Compare passes them on to the static
 * Compare, whose switch picks the two values and hands them with the order to the inherited
 * compare helper. Two of the keys read per-language text, so they depend on the texts each entity
 * holds for that language.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// マーキーの比較クラス
    /// </summary>
    public class DocMarqueeEntityComparator : Comparator, IComparer<DocMarqueeEntity>
    {
        /// <summary>並び順の種類</summary>
        public enum Sort
        {
            /// <summary>
            /// Implicit values start at zero in declared order, so inserting a member changes the
            /// numbers of all that follow.
            /// </summary>
            NONE,
            MARQUEE_ID,
            DATA_STATUS,
            MARQUEE_NAME,
            USER_SEGMENT,
            DISPLAY_LOCATION,
            MESSAGE,
        };

        /// <summary>ソート方式</summary>
        private Sort sort = Sort.MARQUEE_ID;

        /// <summary>言語</summary>
        private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DocMarqueeEntityComparator()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sort">ソート方式</param>
        /// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocMarqueeEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // The default constructor keeps the ID key and the global language read once at
            // creation; this one sets key, order and language from the caller.
            this.sort = sort;
            this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sort">ソート方式</param>
        /// <param name="sortOrder">並び順</param>
		public DocMarqueeEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort,sortOrder,Gallerex.Sdk.ToolDataContainer.LanguageCode)
        {
        }

        /// <summary>
        /// 比較する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(DocMarqueeEntity x, DocMarqueeEntity y)
        {
            var result = Compare(x, y, this.sort, this.SortOrder,this.languageCode);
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
		public static int Compare(DocMarqueeEntity x, DocMarqueeEntity y, Sort sort, SortOrder sortOrder,LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.MARQUEE_ID:
					return compare(x.DocMarquee.MarqueeId, y.DocMarquee.MarqueeId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes are compared as integers, so the order follows the code
					// numbering.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
                case Sort.MARQUEE_NAME:
					// Name and message sorts both index the text dictionary by languageCode; an
					// entity without that language makes the indexer throw KeyNotFoundException.
					return compare(x.DocMarqueeTextDictionary[languageCode].MarqueeName, y.DocMarqueeTextDictionary[languageCode].MarqueeName, sortOrder);
                case Sort.USER_SEGMENT:
					return compare(x.DocMarquee.UserSegmentId, y.DocMarquee.UserSegmentId, sortOrder);
                case Sort.DISPLAY_LOCATION:
					// The display location code is cast to int, so locations sort by enum number,
					// not by name.
					return compare((int)x.DocMarquee.DisplayLocationCode, (int)y.DocMarquee.DisplayLocationCode, sortOrder);
                case Sort.MESSAGE:
					return compare(x.DocMarqueeTextDictionary[languageCode].Message, y.DocMarqueeTextDictionary[languageCode].Message, sortOrder);
                // NONE and any value not handled fall through to 0, so every pair compares equal.
                default:
					break;
			}
			return 0;
		}
	}
}
