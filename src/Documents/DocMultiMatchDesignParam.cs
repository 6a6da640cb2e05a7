using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents {
	/// <summary>
	/// 記録ポイントファクタ
	/// </summary>
	public class RecordPointFactorParam {
		/// <summary>
		/// 記録ポイントファクタID
		/// </summary>
		public int id { get; set; }
		/// <summary>
		/// 倍率
		/// </summary>
		public float rate { get; set; }
	}

	/// <summary>
	/// 記録ポイント
	/// </summary>
	public class RecordPointParam {
		/// <summary>
		/// 記録ポイントID
		/// </summary>
		public int id { get; set; }
		/// <summary>
		/// 記録ポイント最小値
		/// </summary>
		public int minPoint { get; set; }
		/// <summary>
		/// 記録ポイント最大値
		/// </summary>
		public int maxPoint { get; set; }
	}
	/// <summary>
	/// 名誉ポイント
	/// </summary>
	public class HonorPointParam {
		/// <summary>
		/// 名誉ポイントID
		/// </summary>
		public int id { get; set; }
		/// <summary>
		/// 名誉ポイント最小値
		/// </summary>
		public int minPoint { get; set; }
		/// <summary>
		/// 名誉ポイント最大値
		/// </summary>
		public int maxPoint { get; set; }
	}
	/// <summary>
	/// マッチング設定
	/// </summary>
	public class MatchingDesignParam {
		/// <summary>
		/// 名誉ポイントID
		/// </summary>
		public List<HonorPointParam> honorPointParamList { get; set; }
		/// <summary>
		/// 記録ポイントID
		/// </summary>
		public List<RecordPointParam> recordPointParamList { get; set; }
		/// <summary>
		/// 記録ポイントファクタID
		/// </summary>
		public List<RecordPointFactorParam> recordPointFactorParamList { get; set; }
	}
}
