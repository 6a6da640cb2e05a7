/*
 * Plain settable holder for game design settings: timing, limits, box counts, float rates,
 * starting monster ids and tutorial stage ids for fire, water and wood, a dash level table and a
 * reward id. No member has an initializer, so the numbers start at 0 and the string and list start
 * as null until they are set.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents
{
	public class GameDesignParam
	{
		/// <summary>
		/// Kept as text; nothing here parses it or checks its format.
		/// </summary>
		public string daySeparateDate { get; set; }

		public int staminaRecoverySeconds { get; set; }
		public int levelLimit { get; set; }
		public int multiUnlockLevel { get; set; }

		public int monsterBoxPerCrystal { get; set; }
		public int maxMonsterBox { get; set; }
		
		public float superFusionExpRate { get; set; }
		public float sameAttributeFusionExpRate { get; set; }
		public float maxGachaLuckBonusRate { get; set; }
		public float gachaLuckBonusPower { get; set; }
		public float fusionLuckBonusPower { get; set; }
		
		public int fireLeaderMonsterId { get; set; }
		public int fireMember1MonsterId { get; set; }
		public int fireMember2MonsterId { get; set; }
		
		public int waterLeaderMonsterId { get; set; }
		public int waterMember1MonsterId { get; set; }
		public int waterMember2MonsterId { get; set; }
		
		public int woodLeaderMonsterId { get; set; }
		public int woodMember1MonsterId { get; set; }
		public int woodMember2MonsterId { get; set; }
		
		public int fireTutorialStageId { get; set; }
		public int waterTutorialStageId { get; set; }
		public int woodTutorialStageId { get; set; }

		/// <summary>
		/// Null until assigned; nothing here enforces the order of the entries or unique levels.
		/// </summary>
		public List<DashLevelParam> dashLevelList { get; set; }

		public int firstClearRewardId { get; set; }

		public GameDesignParam() {}
	}
}
