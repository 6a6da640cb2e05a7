/*
 * Orders DocActionSkillEntity items by one chosen column, so a list or view of them can be sorted
 * through IComparer<DocActionSkillEntity>. An instance stores the column, the inherited SortOrder
 * and a language. Its Compare passes all three to the static Compare, which switches on the column
 * and gives the two field values and the order to the base Comparator.compare. Enum codes are cast
 * to int first, and the name column is read from each entity's text for the stored language.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocActionSkillEntityComparator : Comparator, IComparer<DocActionSkillEntity>
	{
		/// <summary>
		/// NONE, and any value without a case, falls to the default branch, so every pair compares
		/// equal and no order is imposed.
		/// </summary>
		public enum Sort
		{
			NONE,
			ACTION_SKILL_ID,
			DATA_STATUS,
			ACTION_SKILL_NAME,
			ACTION_SKILL_EFFECT_TYPE,
			ACTION_SKILL_EFFECT_TARGET,
			COOL_DOWN_TIME,
			MAX_LEVEL_COOL_DOWN_TIME_BONUS,
			POWER_UP_EXP,
			EXP_TABLE_ID,
			EFFECT_ID,
		}

		private Sort sort = Sort.ACTION_SKILL_ID;
		/// <summary>
		/// This is read from ToolDataContainer when each instance is built, so a later change to
		/// that language does not reach comparers already made.
		/// </summary>
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocActionSkillEntityComparator()
		{}

		public DocActionSkillEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocActionSkillEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocActionSkillEntity x, DocActionSkillEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		/// <summary>
		/// Both entities are dereferenced before comparing. A null x or y, or a null
		/// DocActionSkill, therefore throws in every case except the default, which returns 0
		/// without touching either argument.
		/// </summary>
		public static int Compare (DocActionSkillEntity x, DocActionSkillEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			switch (sort)
			{
				case Sort.ACTION_SKILL_ID:
					return Comparator.compare(x.DocActionSkill.ActionSkillId, y.DocActionSkill.ActionSkillId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.ACTION_SKILL_EFFECT_TYPE:
					return Comparator.compare((int)x.DocActionSkill.ActionSkillEffectTypeCode, (int)y.DocActionSkill.ActionSkillEffectTypeCode, sortOrder);

				case Sort.ACTION_SKILL_EFFECT_TARGET:
					return Comparator.compare((int)x.DocActionSkill.ActionSkillEffectTargetCode, (int)y.DocActionSkill.ActionSkillEffectTargetCode, sortOrder);

				case Sort.COOL_DOWN_TIME:
					return Comparator.compare(x.DocActionSkill.CoolDownTime, y.DocActionSkill.CoolDownTime, sortOrder);

				case Sort.MAX_LEVEL_COOL_DOWN_TIME_BONUS:
					return Comparator.compare(x.DocActionSkill.MaxLevelCoolDownTimeBonus, y.DocActionSkill.MaxLevelCoolDownTimeBonus, sortOrder);

				case Sort.POWER_UP_EXP:
					return Comparator.compare(x.DocActionSkill.PowerUpExp, y.DocActionSkill.PowerUpExp, sortOrder);

				case Sort.EXP_TABLE_ID:
					return Comparator.compare(x.DocActionSkill.ExpTableId, y.DocActionSkill.ExpTableId, sortOrder);

				case Sort.EFFECT_ID:
					return Comparator.compare(x.DocActionSkill.EffectId, y.DocActionSkill.EffectId, sortOrder);

				case Sort.ACTION_SKILL_NAME:
					return Comparator.compare(x.DocActionSkillTextDictionary[languageCode].ActionSkillName, y.DocActionSkillTextDictionary[languageCode].ActionSkillName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
