/*
 * Compares DocPassiveSkillEntity items by passive skill id, data status, effect type or name in
 * one language. Each instance holds its settings and defers to the static Compare, which passes
 * the chosen field pair and the SortOrder to Comparator.compare.
 */
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;

using Gallerex.MonsterDash.Common;

namespace Gallerex.MonsterDash.Documents
{
	public class DocPassiveSkillEntityComparator : Comparator, IComparer<DocPassiveSkillEntity>
	{
		public enum Sort
		{
			NONE,
			PASSIVE_SKILL_ID,
			DATA_STATUS,
			PASSIVE_SKILL_NAME,
			PASSIVE_SKILL_EFFECT_TYPE,
		}

		private Sort sort = Sort.PASSIVE_SKILL_ID;
		/// <summary>
		/// The field initializer captures the container language once per instance, so later
		/// changes to ToolDataContainer.LanguageCode do not affect existing comparers.
		/// </summary>
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;

		public DocPassiveSkillEntityComparator()
		{}

		public DocPassiveSkillEntityComparator (Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}

		public DocPassiveSkillEntityComparator (Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode)
		{}

		public int Compare (DocPassiveSkillEntity x, DocPassiveSkillEntity y)
		{
			return Compare(x, y, this.sort, this.SortOrder, this.languageCode);
		}

		public static int Compare (DocPassiveSkillEntity x, DocPassiveSkillEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
		{
			// NONE, and any value without a case, returns 0 without reading either entity. Every
			// pair then ties, so sorting this way imposes no order.
			switch (sort)
			{
				case Sort.PASSIVE_SKILL_ID:
					return Comparator.compare(x.DocPassiveSkill.PassiveSkillId, y.DocPassiveSkill.PassiveSkillId, sortOrder);

				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode, (int)y.DataStatusCode, sortOrder);

				case Sort.PASSIVE_SKILL_EFFECT_TYPE:
					return Comparator.compare((int)x.DocPassiveSkill.PassiveSkillEffectTypeCode, (int)y.DocPassiveSkill.PassiveSkillEffectTypeCode, sortOrder);

				case Sort.PASSIVE_SKILL_NAME:
					return Comparator.compare(x.DocPassiveSkillTextDictionary[languageCode].PassiveSkillName, y.DocPassiveSkillTextDictionary[languageCode].PassiveSkillName, sortOrder);

				default:
					return 0;
			}
		}
	}
}
