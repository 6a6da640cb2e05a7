/*
 * Orders AI table entities by one chosen key: table ID, data status, action skill effect type, or
 * the table name in a chosen language. The key, sort order and language are fixed when the
 * comparer is built. The instance Compare hands them to the static Compare, which picks the two
 * values in a switch and passes them with the order to the inherited compare helper.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// AIテーブルの比較クラス
	/// </summary>
	public class DocAiTableEntityComparator : Comparator, IComparer<DocAiTableEntity>
	{
		/// <summary>並び順の種類</summary>
		public enum Sort
		{
			/// <summary>
			/// Members take implicit values from zero in declared order, so inserting one renumbers
			/// every member after it.
			/// </summary>
			NONE,
			AI_TABLE_ID,
			DATA_STATUS,
			AI_TABLE_NAME,
			ACTION_SKILL_EFFECT_TYPE,
		};

		/// <summary>ソート方式</summary>
		private Sort sort = Sort.AI_TABLE_ID;

		/// <summary>言語</summary>
		private LanguageCode languageCode = Gallerex.Sdk.ToolDataContainer.LanguageCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DocAiTableEntityComparator()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		/// <param name="languageCode">言語</param>
		public DocAiTableEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// Unlike the parameterless constructor, which keeps the ID key and reads the global
			// language once when the object is created, this one lets the caller set all three
			// values.
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sort">ソート方式</param>
		/// <param name="sortOrder">並び順</param>
		public DocAiTableEntityComparator(Sort sort, SortOrder sortOrder) :
			this(sort, sortOrder, Gallerex.Sdk.ToolDataContainer.LanguageCode)
		{
		}

		/// <summary>
		/// 比較する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DocAiTableEntity x, DocAiTableEntity y)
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
		public static int Compare(DocAiTableEntity x, DocAiTableEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.AI_TABLE_ID:
					return compare(x.DocAiTable.AiTableId, y.DocAiTable.AiTableId, sortOrder);
				case Sort.DATA_STATUS:
					// Data status codes are compared by their numeric enum values, so the order
					// follows the code numbering, not the code names.
					return compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);
				case Sort.ACTION_SKILL_EFFECT_TYPE:
					return compare((int)x.DocAiTable.ActionSkillEffectTypeCode, (int)y.DocAiTable.ActionSkillEffectTypeCode, sortOrder);
				case Sort.AI_TABLE_NAME:
					// Both entities must hold a text for languageCode, or the dictionary indexer
					// throws KeyNotFoundException.
					return compare(x.DocAiTableTextDictionary[languageCode].AiTableName, y.DocAiTableTextDictionary[languageCode].AiTableName, sortOrder);
				// NONE and any value not listed fall through to 0, so every pair counts as equal
				// and the key gives no order.
				default:
					break;
			}
			return 0;
		}
	}
}
