using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// マルチプレイ勝利ボーナス報酬の比較クラス
	/// </summary>
	public class DocMultiPlayWinBonusRewardEntityComparator : Comparator, IComparer<DocMultiPlayWinBonusRewardEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// Only ID and status are sortable; NONE and any unknown value make Compare return 0.
			/// </summary>
			NONE,
			BONUS_ID,
			DATA_STATUS,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.BONUS_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocMultiPlayWinBonusRewardEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocMultiPlayWinBonusRewardEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// The language is stored for a uniform signature but no shown case reads it.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocMultiPlayWinBonusRewardEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocMultiPlayWinBonusRewardEntity x, DocMultiPlayWinBonusRewardEntity y)
		{
			// Uses the sort and order fixed at construction.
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
		public static int Compare(DocMultiPlayWinBonusRewardEntity x, DocMultiPlayWinBonusRewardEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.BONUS_ID:
					return compare(x.DocMultiPlayWinBonusReward.BonusId, y.DocMultiPlayWinBonusReward.BonusId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes are compared by their numeric enum values, not by display name.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				default:
					break;
			}
			return 0;
		}
	}
}
