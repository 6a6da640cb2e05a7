/*
 * Plain settable pair of an int level and an int dash, no checks.
 */
namespace Gallerex.MonsterDash.Documents
{
	public class DashLevelParam
	{
		public int level { get; set; }
		public int dash { get; set; }
		
		public DashLevelParam() {}
	}
}
