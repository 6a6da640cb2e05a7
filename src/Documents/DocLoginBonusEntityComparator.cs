/*
 * Orders login bonus entities by one chosen key: bonus ID, data status, model ID, or the bonus
 * name in a chosen language. The comparer stores key, order and language when it is built, and the
 * instance Compare passes them to the static Compare, which selects the pair of values to compare
 * and leaves applying the order to the inherited compare helper.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ログインボーナスの比較クラス
	/// </summary>
	public class DocLoginBonusEntityComparator : Comparator, IComparer<DocLoginBonusEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// Members are numbered implicitly from zero in declared order; inserting one renumbers
			/// the rest.
			/// </summary>
			NONE,
			LOGIN_BONUS_ID,
			DATA_STATUS,
			LOGIN_BONUS_NAME,
			MODEL_ID,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.LOGIN_BONUS_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocLoginBonusEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocLoginBonusEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The parameterless constructor keeps the ID key and the global language read at
			// creation; this one takes all three values from the caller.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocLoginBonusEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocLoginBonusEntity x, DocLoginBonusEntity y)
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
		public static int Compare(DocLoginBonusEntity x, DocLoginBonusEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.LOGIN_BONUS_ID:
					return compare(x.DocLoginBonus.LoginBonusId, y.DocLoginBonus.LoginBonusId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes compare by their integer values, not their names.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.MODEL_ID:
					return compare(x.DocLoginBonus.ModelId, y.DocLoginBonus.ModelId, sortOrder);
				case Sort.LOGIN_BONUS_NAME:
					// Both entities need a text for languageCode, or the dictionary lookup throws
					// KeyNotFoundException.
					return compare(x.DocLoginBonusTextDictionary[languageCode].LoginBonusName, y.DocLoginBonusTextDictionary[languageCode].LoginBonusName, sortOrder);
				// NONE and any unlisted value return 0, so every pair ties and the key imposes no
				// order.
				default:
					break;
			}
			return 0;
		}
	}
}
