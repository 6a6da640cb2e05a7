/*
 * Plain holder of three float rates; no defaults or range checks apply.
 */
namespace Gallerex.MonsterDash.Documents
{
	public class GameBalanceParam
	{
		public float superFusionRate { get; set; }
		public float powerUpCostRate { get; set; }
		public float superFusionActionSkillExpRate { get; set; }
		
		public GameBalanceParam() {}
	}
}
