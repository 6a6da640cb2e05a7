/*
 * Orders DocGachaEntity items by one selected column: id, status, type, points, crystal, level
 * bounds, power-ups, dash bounds or the name for a language. Each instance stores its column,
 * SortOrder and language and forwards them to the static Compare. That method reads the matching
 * field from both entities' DocGacha, or from their text entry, and passes the pair to
 * Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocGachaEntityComparator : Comparator, IComparer<DocGachaEntity>
	{
		public enum Sort
		{
			NONE,
			GACHA_ID,
			DATA_STATUS,
			GACHA_NAME,
			GACHA_TYPE,
			GACHA_POINT,
			CRYSTAL,
			MIN_MONSTER_LEVEL,
			MAX_MONSTER_LEVEL,
			SPEED_POWER_UP,
			STAMINA_POWER_UP,
			MIN_DASH,
			MAX_DASH,
		}

		private Sort sort = Sort.GACHA_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocGachaEntityComparator()
		{}

		public DocGachaEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocGachaEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocGachaEntity x, DocGachaEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		/// <summary>
		/// A caller can use this static overload with any column, order or language without
		/// building an instance. It is a pure function of its arguments.
		/// </summary>
		public static int Compare (DocGachaEntity x, DocGachaEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.GACHA_ID:
					return Comparator.compare(x.DocGacha.GachaId, y.DocGacha.GachaId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.GACHA_TYPE:
					// The type code is cast to int, so codes are ordered by their numeric value.
					// For example, a code with value 2 falls between values 1 and 3, whatever the
					// codes are named.
					return Comparator.compare((int)x.DocGacha.GachaTypeCode, (int)y.DocGacha.GachaTypeCode, sortOrder);

				case Sort.GACHA_POINT:
					return Comparator.compare(x.DocGacha.GachaPoint, y.DocGacha.GachaPoint, sortOrder);

				case Sort.CRYSTAL:
					return Comparator.compare(x.DocGacha.Crystal, y.DocGacha.Crystal, sortOrder);

				case Sort.MIN_MONSTER_LEVEL:
					return Comparator.compare(x.DocGacha.MinMonsterLevel, y.DocGacha.MinMonsterLevel, sortOrder);

				case Sort.MAX_MONSTER_LEVEL:
					return Comparator.compare(x.DocGacha.MaxMonsterLevel, y.DocGacha.MaxMonsterLevel, sortOrder);

				case Sort.SPEED_POWER_UP:
					return Comparator.compare(x.DocGacha.SpeedPowerUp, y.DocGacha.SpeedPowerUp, sortOrder);

				case Sort.STAMINA_POWER_UP:
					return Comparator.compare(x.DocGacha.StaminaPowerUp, y.DocGacha.StaminaPowerUp, sortOrder);

				case Sort.MIN_DASH:
					return Comparator.compare(x.DocGacha.MinDash, y.DocGacha.MinDash, sortOrder);

				case Sort.MAX_DASH:
					return Comparator.compare(x.DocGacha.MaxDash, y.DocGacha.MaxDash, sortOrder);

				case Sort.GACHA_NAME:
					// The name is looked up under languageCode in each entity's
					// DocGachaTextDictionary, so both entities must hold an entry for that
					// language.
					return Comparator.compare(x.DocGachaTextDictionary[languageCode].GachaName, y.DocGachaTextDictionary[languageCode].GachaName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
