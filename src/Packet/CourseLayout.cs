using System.Collections.Generic;

namespace Gallerex.MonsterDash.Packet
{
	/// <summary>
	/// Layout of a course as the game reads it, serialized to JSON in DataCourse.data.
	/// </summary>
	public class CourseLayout
	{
		/// <summary>
		/// One run of the same landform, numlandform pieces long.
		/// </summary>
		public class Landform
		{
			public int landformId;
			public int numlandform;
		}

		public class CheckPoint
		{
			public int checkPointId;
			public float position;
		}

		public List<Landform> landformList;
		public List<CheckPoint> checkPointList;
		public float startPosition;
		public float goalPosition;
		public int numBlankLandform;
	}
}
