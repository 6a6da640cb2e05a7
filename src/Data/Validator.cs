namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// Ids below 0 are the records' "unset" value.
	/// </summary>
	public static class Validator
	{
		public const int INVALID_ID = -1;

		public static bool isValidId(int id)
		{
			return id >= 0;
		}
	}
}
