using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// 友達招待の比較クラス
	/// </summary>
	public class DocInviteFriendEntityComparator : Comparator, IComparer<DocInviteFriendEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// NONE and any unknown value make Compare return 0, so every item counts as equal.
			/// </summary>
			NONE,
			INVITE_FRIEND_ID,
			DATA_STATUS,
			INVITE_FRIEND_NAME,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.INVITE_FRIEND_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocInviteFriendEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocInviteFriendEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocInviteFriendEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocInviteFriendEntity x, DocInviteFriendEntity y)
		{
			// Uses the sort, order and language fixed at construction.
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
		public static int Compare(DocInviteFriendEntity x, DocInviteFriendEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.INVITE_FRIEND_ID:
					return compare(x.DocInviteFriend.InviteFriendId, y.DocInviteFriend.InviteFriendId, sortOrder);
				case Sort.DATA_STATUS:
					// Status codes are compared by their numeric enum values.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.INVITE_FRIEND_NAME:
					// Both entries need a text in the chosen language, otherwise the dictionary
					// lookup throws KeyNotFoundException.
					return compare(x.DocInviteFriendTextDictionary[languageCode].InviteFriendName, y.DocInviteFriendTextDictionary[languageCode].InviteFriendName, sortOrder);
				default:
					break;
			}
			return 0;
		}
	}
}
