/*
 * Connects MonsterDash lookup data to Windows Forms combo boxes through two groups of thin
 * subclasses. The first group derives from CodeProperty<T>. Each of its classes looks up the
 * MonsterDashCodeContainer for the current ToolDataContainer.LanguageCode and returns that
 * container's dictionary for one code enum. The second group derives from DocComboBoxProperty<T>
 * and reads entity lists from the DocMonsterDash.Instance singleton: GetDocList filters a list
 * with a caller's predicate, and GetInvalid returns the entity type's INVALID member. No class
 * here keeps fields of its own, so all shared state lives in the code container, ToolDataContainer
 * and the document singleton.
 */
namespace Gallerex.MonsterDash.MonsterDashUtil
{
	using Gallerex.Sdk;
	using Gallerex.Sdk.Codes;
	using Gallerex.Sdk.Util;
	using Gallerex.MonsterDash.Codes;
	using Gallerex.MonsterDash.Documents;

	using System.Collections.Generic;
	using System.Windows.Forms;

	#region Code

	/// <summary>
	/// Supplies mission type codes to a combo box. Its only override is the dictionary lookup, so
	/// display and selection behaviour come from CodeProperty&lt;MissionTypeCode&gt;.
	/// </summary>
	public class MissionTypeCodeProperty : CodeProperty<MissionTypeCode>
	{
		/// <summary>
		/// Passes the target combo box straight to the base, and no code container is looked up
		/// during construction.
		/// </summary>
		public MissionTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		/// <summary>
		/// Being a protected override, this is reached only from within the CodeProperty hierarchy.
		/// Dictionary keys are unique, so each MissionTypeCode value maps to at most one DocCode.
		/// </summary>
		protected override Dictionary<MissionTypeCode, DocCode<MissionTypeCode>> GetDocCodeDictionary()
		{
			// The container is fetched again on every call. A change to
			// ToolDataContainer.LanguageCode is therefore seen the next time the dictionary is
			// requested, not fixed when the property is built.
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			// Returned without filtering or reordering, so whatever codes the container lists for
			// this language are the ones offered.
			Dictionary<MissionTypeCode,DocCode<MissionTypeCode>> dictionary = codeContainer.MissionTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Same lookup shape as the mission type property, but it reads MonsterCategoryCodeDictionary.
	/// A new code kind is added by repeating this shape with the matching enum and container
	/// property.
	/// </summary>
	public class MonsterCategoryCodeProperty : CodeProperty<MonsterCategoryCode>
	{
		public MonsterCategoryCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<MonsterCategoryCode, DocCode<MonsterCategoryCode>> GetDocCodeDictionary()
		{
			// The language is read from the shared ToolDataContainer rather than passed in, so
			// every property built in this file resolves against the same language at the moment
			// of the call.
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<MonsterCategoryCode,DocCode<MonsterCategoryCode>> dictionary = codeContainer.MonsterCategoryCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers MonsterDisplayTypeCode values. The generic argument and the container property must
	/// name the same enum, or the return type will not compile.
	/// </summary>
	public class MonsterDisplayTypeCodeProperty : CodeProperty<MonsterDisplayTypeCode>
	{
		public MonsterDisplayTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<MonsterDisplayTypeCode, DocCode<MonsterDisplayTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<MonsterDisplayTypeCode,DocCode<MonsterDisplayTypeCode>> dictionary = codeContainer.MonsterDisplayTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers MonsterFamilyCode values, taken from MonsterFamilyCodeDictionary for the current
	/// language.
	/// </summary>
	public class MonsterFamilyCodeProperty : CodeProperty<MonsterFamilyCode>
	{
		public MonsterFamilyCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<MonsterFamilyCode, DocCode<MonsterFamilyCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<MonsterFamilyCode,DocCode<MonsterFamilyCode>> dictionary = codeContainer.MonsterFamilyCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers MonsterPowerUpTypeCode values. Like every code property here, it has no constructor
	/// logic beyond forwarding the combo box.
	/// </summary>
	public class MonsterPowerUpTypeCodeProperty : CodeProperty<MonsterPowerUpTypeCode>
	{
		public MonsterPowerUpTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<MonsterPowerUpTypeCode, DocCode<MonsterPowerUpTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<MonsterPowerUpTypeCode,DocCode<MonsterPowerUpTypeCode>> dictionary = codeContainer.MonsterPowerUpTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers MonsterTypeCode values, taken from MonsterTypeCodeDictionary.
	/// </summary>
	public class MonsterTypeCodeProperty : CodeProperty<MonsterTypeCode>
	{
		public MonsterTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<MonsterTypeCode, DocCode<MonsterTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<MonsterTypeCode,DocCode<MonsterTypeCode>> dictionary = codeContainer.MonsterTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers PassiveSkillEffectRangeCode values. It pairs with the effect type property below, and
	/// each reads its own dictionary from the same container.
	/// </summary>
	public class PassiveSkillEffectRangeCodeProperty : CodeProperty<PassiveSkillEffectRangeCode>
	{
		public PassiveSkillEffectRangeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<PassiveSkillEffectRangeCode, DocCode<PassiveSkillEffectRangeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<PassiveSkillEffectRangeCode,DocCode<PassiveSkillEffectRangeCode>> dictionary = codeContainer.PassiveSkillEffectRangeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers PassiveSkillEffectTypeCode values from PassiveSkillEffectTypeCodeDictionary.
	/// </summary>
	public class PassiveSkillEffectTypeCodeProperty : CodeProperty<PassiveSkillEffectTypeCode>
	{
		public PassiveSkillEffectTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<PassiveSkillEffectTypeCode, DocCode<PassiveSkillEffectTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<PassiveSkillEffectTypeCode,DocCode<PassiveSkillEffectTypeCode>> dictionary = codeContainer.PassiveSkillEffectTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers PlayerRankCode values. Sub-ranks come from a separate dictionary in the next class,
	/// so the two lists are not linked here.
	/// </summary>
	public class PlayerRankCodeProperty : CodeProperty<PlayerRankCode>
	{
		public PlayerRankCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<PlayerRankCode, DocCode<PlayerRankCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<PlayerRankCode,DocCode<PlayerRankCode>> dictionary = codeContainer.PlayerRankCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers PlayerSubRankCode values from PlayerSubRankCodeDictionary.
	/// </summary>
	public class PlayerSubRankCodeProperty : CodeProperty<PlayerSubRankCode>
	{
		public PlayerSubRankCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<PlayerSubRankCode, DocCode<PlayerSubRankCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<PlayerSubRankCode,DocCode<PlayerSubRankCode>> dictionary = codeContainer.PlayerSubRankCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers PlayTypeCode values from PlayTypeCodeDictionary.
	/// </summary>
	public class PlayTypeCodeProperty : CodeProperty<PlayTypeCode>
	{
		public PlayTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<PlayTypeCode, DocCode<PlayTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<PlayTypeCode,DocCode<PlayTypeCode>> dictionary = codeContainer.PlayTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RaceTrophyCode values. The series trophy and race result properties that follow each
	/// use their own separate dictionary.
	/// </summary>
	public class RaceTrophyCodeProperty : CodeProperty<RaceTrophyCode>
	{
		public RaceTrophyCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RaceTrophyCode, DocCode<RaceTrophyCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RaceTrophyCode,DocCode<RaceTrophyCode>> dictionary = codeContainer.RaceTrophyCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RaceSeriesTrophyCode values from RaceSeriesTrophyCodeDictionary.
	/// </summary>
	public class RaceSeriesTrophyCodeProperty : CodeProperty<RaceSeriesTrophyCode>
	{
		public RaceSeriesTrophyCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RaceSeriesTrophyCode, DocCode<RaceSeriesTrophyCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RaceSeriesTrophyCode,DocCode<RaceSeriesTrophyCode>> dictionary = codeContainer.RaceSeriesTrophyCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RaceResultCode values from RaceResultCodeDictionary.
	/// </summary>
	public class RaceResultCodeProperty : CodeProperty<RaceResultCode>
	{
		public RaceResultCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RaceResultCode, DocCode<RaceResultCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RaceResultCode,DocCode<RaceResultCode>> dictionary = codeContainer.RaceResultCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RareCode values from RareCodeDictionary.
	/// </summary>
	public class RareCodeProperty : CodeProperty<RareCode>
	{
		public RareCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RareCode, DocCode<RareCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RareCode,DocCode<RareCode>> dictionary = codeContainer.RareCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RewardTypeCode values. Reward box types come from a different dictionary in the next
	/// class.
	/// </summary>
	public class RewardTypeCodeProperty : CodeProperty<RewardTypeCode>
	{
		public RewardTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RewardTypeCode, DocCode<RewardTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RewardTypeCode,DocCode<RewardTypeCode>> dictionary = codeContainer.RewardTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers RewardBoxTypeCode values from RewardBoxTypeCodeDictionary.
	/// </summary>
	public class RewardBoxTypeCodeProperty : CodeProperty<RewardBoxTypeCode>
	{
		public RewardBoxTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<RewardBoxTypeCode, DocCode<RewardBoxTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<RewardBoxTypeCode,DocCode<RewardBoxTypeCode>> dictionary = codeContainer.RewardBoxTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers ScheduleKindCode values. Schedule types come from the separate
	/// ScheduleTypeCodeDictionary in the next class.
	/// </summary>
	public class ScheduleKindCodeProperty : CodeProperty<ScheduleKindCode>
	{
		public ScheduleKindCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<ScheduleKindCode, DocCode<ScheduleKindCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<ScheduleKindCode,DocCode<ScheduleKindCode>> dictionary = codeContainer.ScheduleKindCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers ScheduleTypeCode values from ScheduleTypeCodeDictionary.
	/// </summary>
	public class ScheduleTypeCodeProperty : CodeProperty<ScheduleTypeCode>
	{
		public ScheduleTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<ScheduleTypeCode, DocCode<ScheduleTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<ScheduleTypeCode,DocCode<ScheduleTypeCode>> dictionary = codeContainer.ScheduleTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers StageTypeCode values from StageTypeCodeDictionary.
	/// </summary>
	public class StageTypeCodeProperty : CodeProperty<StageTypeCode>
	{
		public StageTypeCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<StageTypeCode, DocCode<StageTypeCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<StageTypeCode,DocCode<StageTypeCode>> dictionary = codeContainer.StageTypeCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers TeamMemberCode values from TeamMemberCodeDictionary.
	/// </summary>
	public class TeamMemberCodeProperty : CodeProperty<TeamMemberCode>
	{
		public TeamMemberCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<TeamMemberCode, DocCode<TeamMemberCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<TeamMemberCode,DocCode<TeamMemberCode>> dictionary = codeContainer.TeamMemberCodeDictionary;
			return dictionary;
		}
	}

	/// <summary>
	/// Offers TransViewCode values. It is the last code property, and after it the file switches
	/// from language-keyed code dictionaries to entity lists.
	/// </summary>
	public class TransViewCodeProperty : CodeProperty<TransViewCode>
	{
		public TransViewCodeProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}

		protected override Dictionary<TransViewCode, DocCode<TransViewCode>> GetDocCodeDictionary()
		{
			MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
			Dictionary<TransViewCode,DocCode<TransViewCode>> dictionary = codeContainer.TransViewCodeDictionary;
			return dictionary;
		}
	}

	#endregion

	#region Entity

	#region ActionSkill
	/// <summary>
	/// Fills a combo box with action skill entities from the DocMonsterDash.Instance singleton
	/// rather than from a code container. The entities therefore do not depend on
	/// ToolDataContainer.LanguageCode.
	/// </summary>
	public class ActionSkillComboBoxProperty : DocComboBoxProperty<DocActionSkillEntity>
	{
		/// <summary>
		/// Takes only the combo box, leaving the choice of predicate to the base class.
		/// </summary>
		public ActionSkillComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		/// <summary>
		/// Forwards a caller's predicate unchanged to the base, which lets a form show only some of
		/// the action skills.
		/// </summary>
		public ActionSkillComboBoxProperty(ComboBox comboBox, System.Predicate<DocActionSkillEntity> match)
			: base(comboBox, match)
		{
		}

		/// <summary>
		/// FindAll returns the entries for which match is true, in list order, as a new list. For
		/// example, five skills of which match accepts two give a two-element list, and the
		/// singleton's own list is left as it was.
		/// </summary>
		public override List<DocActionSkillEntity> GetDocList(System.Predicate<DocActionSkillEntity> match)
		{
			// The singleton is read on each call, so entities added to or removed from
			// DocActionSkillEntityList are reflected the next time the list is requested.
			return DocMonsterDash.Instance.DocActionSkillEntityList.FindAll(match);
		}

		/// <summary>
		/// Returns the static DocActionSkillEntity.INVALID member and computes nothing else. The
		/// base class obtains the invalid value for this entity type only through this override.
		/// </summary>
		public override DocActionSkillEntity GetInvalid()
		{
			return DocActionSkillEntity.INVALID;
		}
	}
	#endregion
	#region Banner
	/// <summary>
	/// Same pattern for banners, reading DocBannerEntityList and returning DocBannerEntity.INVALID.
	/// </summary>
	public class BannerComboBoxProperty : DocComboBoxProperty<DocBannerEntity>
	{
		public BannerComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public BannerComboBoxProperty(ComboBox comboBox, System.Predicate<DocBannerEntity> match)
			: base(comboBox, match)
		{
		}

		/// <summary>
		/// The match argument decides membership, so a predicate that accepts nothing yields an
		/// empty list rather than the whole banner list.
		/// </summary>
		public override List<DocBannerEntity> GetDocList(System.Predicate<DocBannerEntity> match)
		{
			return DocMonsterDash.Instance.DocBannerEntityList.FindAll(match);
		}

		public override DocBannerEntity GetInvalid()
		{
			return DocBannerEntity.INVALID;
		}
	}
	#endregion
	#region Campaign
	/// <summary>
	/// Same pattern for campaigns, with entities taken from DocCampaignEntityList.
	/// </summary>
	public class CampaignComboBoxProperty : DocComboBoxProperty<DocCampaignEntity>
	{
		public CampaignComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public CampaignComboBoxProperty(ComboBox comboBox, System.Predicate<DocCampaignEntity> match)
			: base(comboBox, match)
		{
		}

		public override List<DocCampaignEntity> GetDocList(System.Predicate<DocCampaignEntity> match)
		{
			return DocMonsterDash.Instance.DocCampaignEntityList.FindAll(match);
		}

		/// <summary>
		/// The invalid campaign value must come from the same entity type as the list, because the
		/// generic argument ties GetInvalid's return type to GetDocList's element type.
		/// </summary>
		public override DocCampaignEntity GetInvalid()
		{
			return DocCampaignEntity.INVALID;
		}
	}
	#endregion
	#region EntryRule
	/// <summary>
	/// Same pattern for entry rules, with entities taken from DocEntryRuleEntityList.
	/// </summary>
	public class EntryRuleComboBoxProperty : DocComboBoxProperty<DocEntryRuleEntity>
	{
		public EntryRuleComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public EntryRuleComboBoxProperty(ComboBox comboBox, System.Predicate<DocEntryRuleEntity> match)
			: base(comboBox, match)
		{
		}

		public override List<DocEntryRuleEntity> GetDocList(System.Predicate<DocEntryRuleEntity> match)
		{
			return DocMonsterDash.Instance.DocEntryRuleEntityList.FindAll(match);
		}

		public override DocEntryRuleEntity GetInvalid()
		{
			return DocEntryRuleEntity.INVALID;
		}
	}
	#endregion
	#region EvolutionGoods
	/// <summary>
	/// Same pattern for evolution goods, with entities taken from DocEvolutionGoodsEntityList.
	/// </summary>
	public class EvolutionGoodsComboBoxProperty : DocComboBoxProperty<DocEvolutionGoodsEntity>
	{
		public EvolutionGoodsComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public EvolutionGoodsComboBoxProperty(ComboBox comboBox, System.Predicate<DocEvolutionGoodsEntity> match)
			: base(comboBox, match)
		{
		}

		public override List<DocEvolutionGoodsEntity> GetDocList(System.Predicate<DocEvolutionGoodsEntity> match)
		{
			return DocMonsterDash.Instance.DocEvolutionGoodsEntityList.FindAll(match);
		}

		public override DocEvolutionGoodsEntity GetInvalid()
		{
			return DocEvolutionGoodsEntity.INVALID;
		}
	}
	#endregion
	#region EvolutionLine
	/// <summary>
	/// Same pattern for evolution lines, with entities taken from DocEvolutionLineEntityList.
	/// </summary>
	public class EvolutionLineComboBoxProperty : DocComboBoxProperty<DocEvolutionLineEntity>
	{
		public EvolutionLineComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public EvolutionLineComboBoxProperty(ComboBox comboBox, System.Predicate<DocEvolutionLineEntity> match)
			: base(comboBox, match)
		{
		}

		public override List<DocEvolutionLineEntity> GetDocList(System.Predicate<DocEvolutionLineEntity> match)
		{
			return DocMonsterDash.Instance.DocEvolutionLineEntityList.FindAll(match);
		}

		public override DocEvolutionLineEntity GetInvalid()
		{
			return DocEvolutionLineEntity.INVALID;
		}
	}
	#endregion
	#region ExpTable
	/// <summary>
	/// Same pattern for experience tables, with entities taken from DocExpTableEntityList. A new
	/// entity combo box is added by copying this class and naming the matching list and INVALID
	/// member.
	/// </summary>
	public class ExpTableComboBoxProperty : DocComboBoxProperty<DocExpTableEntity>
	{
		public ExpTableComboBoxProperty(ComboBox comboBox)
			: base(comboBox)
		{
		}
		public ExpTableComboBoxProperty(ComboBox comboBox, System.Predicate<DocExpTableEntity> match)
			: base(comboBox, match)
		{
		}

		public override List<DocExpTableEntity> GetDocList(System.Predicate<DocExpTableEntity> match)
		{
			// Filtering runs on every call, so the predicate is checked against the singleton's
			// list as it is at that moment.
			return DocMonsterDash.Instance.DocExpTableEntityList.FindAll(match);
		}

		public override DocExpTableEntity GetInvalid()
		{
			return DocExpTableEntity.INVALID;
		}
	}
	#endregion

	#endregion
}
