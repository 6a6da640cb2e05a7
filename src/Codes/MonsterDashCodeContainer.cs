/*
 * Holds a fixed table of labels for the game's code enums for each of two languages, built once
 * when the class is first used and shared by every caller. GetCodeContainer picks the table by
 * language, and each property maps a code to its DocCode, whose ToString shows the label. The
 * private constructor builds every dictionary through Labels, passing an index that picks one name
 * from each pair of names. A code not listed in the constructor has no entry, so an indexer lookup
 * for it throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;

namespace Gallerex.MonsterDash.Codes
{
	/// <summary>
	/// The game's code labels in one language: one container per language.
	/// </summary>
	public class MonsterDashCodeContainer
	{
		/// <summary>
		/// Built in the static initializer, so both containers exist before the first
		/// GetCodeContainer call and are never rebuilt. The int passed is the position of that
		/// language's name in every pair below: 0 for Japanese and 1 for English.
		/// </summary>
		private static readonly Dictionary<LanguageCode, MonsterDashCodeContainer> codeContainerDictionary = new Dictionary<LanguageCode, MonsterDashCodeContainer>()
		{
			{ LanguageCode.ja, new MonsterDashCodeContainer(0) },
			{ LanguageCode.en, new MonsterDashCodeContainer(1) },
		};

		/// <summary>
		/// A language without an entry, such as LanguageCode.INVALID, makes the indexer throw
		/// KeyNotFoundException. The same instance comes back on every call, so all callers share
		/// its dictionaries.
		/// </summary>
		public static MonsterDashCodeContainer GetCodeContainer(LanguageCode languageCode)
		{
			return codeContainerDictionary[languageCode];
		}

		/// <summary>
		/// One dictionary per code enum, keyed by code and assigned only in the constructor. A
		/// dictionary may be empty, and any code missing from it, including a value cast from an
		/// int column, has no label.
		/// </summary>
		public Dictionary<ActionSkillBurstEffectCode, DocCode<ActionSkillBurstEffectCode>> ActionSkillBurstEffectCodeDictionary { get; private set; }
		public Dictionary<ActionSkillEffectTargetCode, DocCode<ActionSkillEffectTargetCode>> ActionSkillEffectTargetCodeDictionary { get; private set; }
		public Dictionary<ActionSkillEffectTypeCode, DocCode<ActionSkillEffectTypeCode>> ActionSkillEffectTypeCodeDictionary { get; private set; }
		public Dictionary<ActionSkillSkillOrSwitchBlockCode, DocCode<ActionSkillSkillOrSwitchBlockCode>> ActionSkillSkillOrSwitchBlockCodeDictionary { get; private set; }
		public Dictionary<AttributeTypeCode, DocCode<AttributeTypeCode>> AttributeTypeCodeDictionary { get; private set; }
		public Dictionary<CampaignTypeCode, DocCode<CampaignTypeCode>> CampaignTypeCodeDictionary { get; private set; }
		public Dictionary<CheckPointItemBombEffectTargetCode, DocCode<CheckPointItemBombEffectTargetCode>> CheckPointItemBombEffectTargetCodeDictionary { get; private set; }
		public Dictionary<CheckPointItemEffectTypeCode, DocCode<CheckPointItemEffectTypeCode>> CheckPointItemEffectTypeCodeDictionary { get; private set; }
		public Dictionary<DisplayLocationCode, DocCode<DisplayLocationCode>> DisplayLocationCodeDictionary { get; private set; }
		public Dictionary<EvolutionMaterialTypeCode, DocCode<EvolutionMaterialTypeCode>> EvolutionMaterialTypeCodeDictionary { get; private set; }
		public Dictionary<GachaTypeCode, DocCode<GachaTypeCode>> GachaTypeCodeDictionary { get; private set; }
		public Dictionary<LandformEffectTypeCode, DocCode<LandformEffectTypeCode>> LandformEffectTypeCodeDictionary { get; private set; }
		public Dictionary<LandformPulseRateCode, DocCode<LandformPulseRateCode>> LandformPulseRateCodeDictionary { get; private set; }
		public Dictionary<LeaderSkillEffectTargetCode, DocCode<LeaderSkillEffectTargetCode>> LeaderSkillEffectTargetCodeDictionary { get; private set; }
		public Dictionary<LeaderSkillEffectTypeCode, DocCode<LeaderSkillEffectTypeCode>> LeaderSkillEffectTypeCodeDictionary { get; private set; }
		public Dictionary<MailDeliveryTypeCode, DocCode<MailDeliveryTypeCode>> MailDeliveryTypeCodeDictionary { get; private set; }
		public Dictionary<MailEditorCategoryCode, DocCode<MailEditorCategoryCode>> MailEditorCategoryCodeDictionary { get; private set; }
		public Dictionary<MailTypeCode, DocCode<MailTypeCode>> MailTypeCodeDictionary { get; private set; }
		public Dictionary<MedalShopItemTypeCode, DocCode<MedalShopItemTypeCode>> MedalShopItemTypeCodeDictionary { get; private set; }
		public Dictionary<MissionKindCode, DocCode<MissionKindCode>> MissionKindCodeDictionary { get; private set; }
		public Dictionary<MissionTypeCode, DocCode<MissionTypeCode>> MissionTypeCodeDictionary { get; private set; }
		public Dictionary<MonsterCategoryCode, DocCode<MonsterCategoryCode>> MonsterCategoryCodeDictionary { get; private set; }
		public Dictionary<MonsterDisplayTypeCode, DocCode<MonsterDisplayTypeCode>> MonsterDisplayTypeCodeDictionary { get; private set; }
		public Dictionary<MonsterFamilyCode, DocCode<MonsterFamilyCode>> MonsterFamilyCodeDictionary { get; private set; }
		public Dictionary<MonsterPowerUpTypeCode, DocCode<MonsterPowerUpTypeCode>> MonsterPowerUpTypeCodeDictionary { get; private set; }
		public Dictionary<MonsterTypeCode, DocCode<MonsterTypeCode>> MonsterTypeCodeDictionary { get; private set; }
		public Dictionary<PassiveSkillEffectRangeCode, DocCode<PassiveSkillEffectRangeCode>> PassiveSkillEffectRangeCodeDictionary { get; private set; }
		public Dictionary<PassiveSkillEffectTypeCode, DocCode<PassiveSkillEffectTypeCode>> PassiveSkillEffectTypeCodeDictionary { get; private set; }
		public Dictionary<PlayTypeCode, DocCode<PlayTypeCode>> PlayTypeCodeDictionary { get; private set; }
		public Dictionary<PlayerRankCode, DocCode<PlayerRankCode>> PlayerRankCodeDictionary { get; private set; }
		public Dictionary<PlayerSubRankCode, DocCode<PlayerSubRankCode>> PlayerSubRankCodeDictionary { get; private set; }
		public Dictionary<RaceResultCode, DocCode<RaceResultCode>> RaceResultCodeDictionary { get; private set; }
		public Dictionary<RaceSeriesTrophyCode, DocCode<RaceSeriesTrophyCode>> RaceSeriesTrophyCodeDictionary { get; private set; }
		public Dictionary<RaceTrophyCode, DocCode<RaceTrophyCode>> RaceTrophyCodeDictionary { get; private set; }
		public Dictionary<RareCode, DocCode<RareCode>> RareCodeDictionary { get; private set; }
		public Dictionary<RewardBoxTypeCode, DocCode<RewardBoxTypeCode>> RewardBoxTypeCodeDictionary { get; private set; }
		public Dictionary<RewardTypeCode, DocCode<RewardTypeCode>> RewardTypeCodeDictionary { get; private set; }
		public Dictionary<ScheduleKindCode, DocCode<ScheduleKindCode>> ScheduleKindCodeDictionary { get; private set; }
		public Dictionary<ScheduleTypeCode, DocCode<ScheduleTypeCode>> ScheduleTypeCodeDictionary { get; private set; }
		public Dictionary<StageTypeCode, DocCode<StageTypeCode>> StageTypeCodeDictionary { get; private set; }
		public Dictionary<TeamMemberCode, DocCode<TeamMemberCode>> TeamMemberCodeDictionary { get; private set; }
		public Dictionary<TransViewCode, DocCode<TransViewCode>> TransViewCodeDictionary { get; private set; }

		/// <summary>
		/// index chooses the label: 0 Japanese, 1 English.
		/// </summary>
		private MonsterDashCodeContainer(int index)
		{
			// With no pairs the type argument must be written out, since there is nothing to infer
			// T from; the result is an empty dictionary.
			ActionSkillBurstEffectCodeDictionary = Labels<ActionSkillBurstEffectCode>(index);
			ActionSkillEffectTargetCodeDictionary = Labels<ActionSkillEffectTargetCode>(index);
			ActionSkillEffectTypeCodeDictionary = Labels<ActionSkillEffectTypeCode>(index);
			ActionSkillSkillOrSwitchBlockCodeDictionary = Labels<ActionSkillSkillOrSwitchBlockCode>(index);
			// Only the unset value -1 gets a label here, and the same holds for the other enums
			// whose only named member is INVALID or Invalid.
			AttributeTypeCodeDictionary = Labels(index,
				(AttributeTypeCode.INVALID, new[] { "無効", "Invalid" }));
			CampaignTypeCodeDictionary = Labels(index,
				(CampaignTypeCode.INVALID, new[] { "無効", "Invalid" }));
			CheckPointItemBombEffectTargetCodeDictionary = Labels<CheckPointItemBombEffectTargetCode>(index);
			CheckPointItemEffectTypeCodeDictionary = Labels<CheckPointItemEffectTypeCode>(index);
			DisplayLocationCodeDictionary = Labels(index,
				(DisplayLocationCode.Invalid, new[] { "無効", "Invalid" }));
			EvolutionMaterialTypeCodeDictionary = Labels<EvolutionMaterialTypeCode>(index);
			GachaTypeCodeDictionary = Labels(index,
				(GachaTypeCode.INVALID, new[] { "無効", "Invalid" }));
			LandformEffectTypeCodeDictionary = Labels(index,
				(LandformEffectTypeCode.INVALID, new[] { "無効", "Invalid" }));
			LandformPulseRateCodeDictionary = Labels(index,
				(LandformPulseRateCode.INVALID, new[] { "無効", "Invalid" }));
			LeaderSkillEffectTargetCodeDictionary = Labels(index,
				(LeaderSkillEffectTargetCode.INVALID, new[] { "無効", "Invalid" }));
			LeaderSkillEffectTypeCodeDictionary = Labels(index,
				(LeaderSkillEffectTypeCode.INVALID, new[] { "無効", "Invalid" }));
			MailDeliveryTypeCodeDictionary = Labels<MailDeliveryTypeCode>(index);
			// Etc is the enum's only member and has value 0, so it is both the default of an unset
			// field of this type and the one code with a label.
			MailEditorCategoryCodeDictionary = Labels(index,
				(MailEditorCategoryCode.Etc, new[] { "その他", "Etc" }));
			MailTypeCodeDictionary = Labels<MailTypeCode>(index);
			MedalShopItemTypeCodeDictionary = Labels<MedalShopItemTypeCode>(index);
			MissionKindCodeDictionary = Labels(index,
				(MissionKindCode.INVALID, new[] { "無効", "Invalid" }));
			MissionTypeCodeDictionary = Labels(index,
				(MissionTypeCode.INVALID, new[] { "無効", "Invalid" }));
			MonsterCategoryCodeDictionary = Labels(index,
				(MonsterCategoryCode.Invalid, new[] { "無効", "Invalid" }));
			MonsterDisplayTypeCodeDictionary = Labels<MonsterDisplayTypeCode>(index);
			MonsterFamilyCodeDictionary = Labels(index,
				(MonsterFamilyCode.Invalid, new[] { "無効", "Invalid" }));
			MonsterPowerUpTypeCodeDictionary = Labels(index,
				(MonsterPowerUpTypeCode.Invalid, new[] { "無効", "Invalid" }));
			MonsterTypeCodeDictionary = Labels(index,
				(MonsterTypeCode.Invalid, new[] { "無効", "Invalid" }));
			PassiveSkillEffectRangeCodeDictionary = Labels<PassiveSkillEffectRangeCode>(index);
			PassiveSkillEffectTypeCodeDictionary = Labels<PassiveSkillEffectTypeCode>(index);
			// Both PlayTypeCode members are labelled, so a picker built on this dictionary can
			// offer either one. With index 1, race maps to a DocCode whose codeName is Race.
			PlayTypeCodeDictionary = Labels(index,
				(PlayTypeCode.timeAttack, new[] { "タイムアタック", "Time attack" }),
				(PlayTypeCode.race, new[] { "レース", "Race" }));
			PlayerRankCodeDictionary = Labels<PlayerRankCode>(index);
			// NotMatched is -1, the unset value, and is the only rank here with a label.
			PlayerSubRankCodeDictionary = Labels(index,
				(PlayerSubRankCode.NotMatched, new[] { "ランクなし", "Not matched" }));
			// Keys are the enum values 1 to 4, not positions, so a result read as 0 has no label.
			RaceResultCodeDictionary = Labels(index,
				(RaceResultCode.FirstFinished, new[] { "1位", "1st" }),
				(RaceResultCode.SecondFinished, new[] { "2位", "2nd" }),
				(RaceResultCode.ThirdFinished, new[] { "3位", "3rd" }),
				(RaceResultCode.FourthFinished, new[] { "4位", "4th" }));
			// RaceSeriesTrophyCode and RaceTrophyCode both number gold, silver and bronze from 0
			// but differ in the fourth member, NONE versus Lottery, so each needs its own
			// dictionary.
			RaceSeriesTrophyCodeDictionary = Labels(index,
				(RaceSeriesTrophyCode.Gold, new[] { "金", "Gold" }),
				(RaceSeriesTrophyCode.Silver, new[] { "銀", "Silver" }),
				(RaceSeriesTrophyCode.Bronze, new[] { "銅", "Bronze" }),
				(RaceSeriesTrophyCode.NONE, new[] { "なし", "None" }));
			RaceTrophyCodeDictionary = Labels(index,
				(RaceTrophyCode.gold, new[] { "金", "Gold" }),
				(RaceTrophyCode.silver, new[] { "銀", "Silver" }),
				(RaceTrophyCode.bronze, new[] { "銅", "Bronze" }),
				(RaceTrophyCode.Lottery, new[] { "抽選", "Lottery" }));
			RareCodeDictionary = Labels(index,
				(RareCode.Invalid, new[] { "無効", "Invalid" }));
			RewardBoxTypeCodeDictionary = Labels<RewardBoxTypeCode>(index);
			// The three reward codes are 0, 1 and 2; any other reward value read from data has no
			// label.
			RewardTypeCodeDictionary = Labels(index,
				(RewardTypeCode.RewardGold, new[] { "ゴールド", "Gold" }),
				(RewardTypeCode.RewardExp, new[] { "経験値", "Exp" }),
				(RewardTypeCode.RewardMedal, new[] { "メダル", "Medal" }));
			ScheduleKindCodeDictionary = Labels<ScheduleKindCode>(index);
			ScheduleTypeCodeDictionary = Labels<ScheduleTypeCode>(index);
			StageTypeCodeDictionary = Labels<StageTypeCode>(index);
			TeamMemberCodeDictionary = Labels<TeamMemberCode>(index);
			TransViewCodeDictionary = Labels(index,
				(TransViewCode.INVALID, new[] { "無効", "Invalid" }));
		}

		/// <summary>
		/// Builds one dictionary from code and name pairs, storing for each pair a DocCode that
		/// holds the code and names[index]. For example, index 1 with the pair for RareCode.Invalid
		/// stores codeName Invalid under RareCode.Invalid. A code given twice makes Add throw
		/// ArgumentException, and a names array with fewer than index + 1 entries throws
		/// IndexOutOfRangeException, so every pair needs a name for each language. With no pairs it
		/// returns an empty dictionary.
		/// </summary>
		private static Dictionary<T, DocCode<T>> Labels<T>(int index, params (T code, string[] names)[] labels)
		{
			var dictionary = new Dictionary<T, DocCode<T>>();
			foreach (var label in labels)
			{
				// DocCode.ToString returns codeName, so a control that lists these objects shows
				// the label chosen here.
				dictionary.Add(label.code, new DocCode<T>() { code = label.code, codeName = label.names[index] });
			}
			return dictionary;
		}
	}
}
