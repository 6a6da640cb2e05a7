/*
 * Orders DocLeaderSkillEntity items by id, status, effect type, effect target or the name in one
 * language. An instance stores the column, SortOrder and language, and its Compare passes them to
 * the static Compare. That method switches on the column and hands the two field values to
 * Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocLeaderSkillEntityComparator : Comparator, IComparer<DocLeaderSkillEntity>
	{
		public enum Sort
		{
			NONE,
			LEADER_SKILL_ID,
			DATA_STATUS,
			LEADER_SKILL_NAME,
			LEADER_SKILL_EFFECT_TYPE,
			LEADER_SKILL_EFFECT_TARGET,
		}

		private Sort sort = Sort.LEADER_SKILL_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocLeaderSkillEntityComparator()
		{}

		public DocLeaderSkillEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		/// <summary>
		/// This takes the language from ToolDataContainer when the comparer is built, not each time
		/// it compares.
		/// </summary>
		public DocLeaderSkillEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocLeaderSkillEntity x, DocLeaderSkillEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		public static int Compare (DocLeaderSkillEntity x, DocLeaderSkillEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.LEADER_SKILL_ID:
					return Comparator.compare(x.DocLeaderSkill.LeaderSkillId, y.DocLeaderSkill.LeaderSkillId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.LEADER_SKILL_EFFECT_TYPE:
					// Effect type and effect target codes are cast to int, so their numeric values
					// set the order.
					return Comparator.compare((int)x.DocLeaderSkill.LeaderSkillEffectTypeCode, (int)y.DocLeaderSkill.LeaderSkillEffectTypeCode, sortOrder);

				case Sort.LEADER_SKILL_EFFECT_TARGET:
					return Comparator.compare((int)x.DocLeaderSkill.LeaderSkillEffectTargetCode, (int)y.DocLeaderSkill.LeaderSkillEffectTargetCode, sortOrder);

				case Sort.LEADER_SKILL_NAME:
					// Both entities must have a text entry for languageCode, because the name is
					// read from it.
					return Comparator.compare(x.DocLeaderSkillTextDictionary[languageCode].LeaderSkillName, y.DocLeaderSkillTextDictionary[languageCode].LeaderSkillName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
