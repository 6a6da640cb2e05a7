namespace Gallerex.MonsterDash.Codes
{
	// The game's codes. Each holds the members the files name; the other values are only cast
	// from the int columns of the master data. -1 is the files' "unset" value.
	// PlayTypeCode: a race or race series is played either against the clock (one entrant) or
	// against rivals (four places).
	public enum ActionSkillBurstEffectCode { }
	public enum ActionSkillEffectTargetCode { }
	public enum ActionSkillEffectTypeCode { }
	public enum ActionSkillSkillOrSwitchBlockCode { }
	public enum AttributeMatchCode { Unmatch }
	public enum AttributeTypeCode { INVALID = -1 }
	public enum CampaignTypeCode { INVALID = -1 }
	public enum CheckPointItemBombEffectTargetCode { }
	public enum CheckPointItemEffectTypeCode { }
	public enum DisplayLocationCode { Invalid = -1 }
	public enum EvolutionMaterialTypeCode { }
	public enum GachaTypeCode { INVALID = -1 }
	public enum LandformEffectTypeCode { INVALID = -1 }
	public enum LandformPulseRateCode { INVALID = -1 }
	public enum LeaderSkillEffectTargetCode { INVALID = -1 }
	public enum LeaderSkillEffectTypeCode { INVALID = -1 }
	public enum MailDeliveryTypeCode { }
	public enum MailEditorCategoryCode { Etc }
	public enum MailTypeCode { }
	public enum MedalShopItemTypeCode { }
	public enum MissionKindCode { INVALID = -1 }
	public enum MissionTypeCode { INVALID = -1 }
	public enum MonsterCategoryCode { Invalid = -1 }
	public enum MonsterDisplayTypeCode { }
	public enum MonsterFamilyCode { Invalid = -1 }
	public enum MonsterPowerUpTypeCode { Invalid = -1 }
	public enum MonsterTypeCode { Invalid = -1 }
	public enum PassiveSkillEffectRangeCode { }
	public enum PassiveSkillEffectTypeCode { }
	public enum PaymentTypeCode { INVALID = -1, GOLD, CRYSTAL, MEDAL, POINT }
	public enum PlayTypeCode { timeAttack, race }
	public enum PlayerRankCode { }
	public enum PlayerSubRankCode { NotMatched = -1 }
	public enum RaceResultCode { FirstFinished = 1, SecondFinished = 2, ThirdFinished = 3, FourthFinished = 4 }
	public enum RaceSeriesTrophyCode { Gold, Silver, Bronze, NONE }
	public enum RaceTrophyCode { gold, silver, bronze, Lottery }
	public enum RareCode { Invalid = -1 }
	public enum RewardBoxTypeCode { }
	public enum RewardTypeCode { RewardGold, RewardExp, RewardMedal }
	public enum ScheduleKindCode { }
	public enum ScheduleTypeCode { }
	public enum StageTypeCode { }
	public enum TeamMemberCode { }
	public enum TransViewCode { INVALID = -1 }
}
