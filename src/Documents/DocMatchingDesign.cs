using System;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Database;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Data;

using Newtonsoft.Json;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// 試合デザインドキュメント管理クラス
	/// </summary>
	public class DocMatchingDesign : DocBase, ICloneable, IComparable
	{
		//-----------------------------------------------------
		//	FIELDS
		//-----------------------------------------------------
		/// <summary>
		/// 現状マッチングデザインは1つのためそのIDを固定化
		/// </summary>
        public const int MATCHING_DESIGN_ID = 0;
		/// <summary>
		/// DocMatchingDesignのインスタンスNULLオブジェクト
		/// </summary>
		public static DocMatchingDesign INVALID;

		/// <summary>
		/// クラスコンストラクタ
		/// </summary>
		static DocMatchingDesign()
		{
			// Only the second instance, with id -1, is kept as the sentinel.
			INVALID = new DocMatchingDesign();
			INVALID = new DocMatchingDesign()
			{
				MatchingDesignId = -1
			};
		}
		//-----------------------------------------------------
		//	Fields
		//-----------------------------------------------------
		/// <summary>
		/// MatchingDesignId
		/// </summary>
		private int matchingDesignId = -1;
		/// <summary>
		/// 試合デザインパラメータ
		/// </summary>
		private MatchingDesignParam matchingDesignParam = new MatchingDesignParam();

		/// <summary>
		/// メモ
		/// </summary>
		private string memo = "";

		//-----------------------------------------------------
		//	PROPERTIES
		//-----------------------------------------------------

		/// <summary>
		/// ID
		/// </summary>
		/// <value>The identifier.</value>
		[System.Xml.Serialization.XmlIgnore]
		public override int Id { get { return MatchingDesignId; } }

		/// <summary>
		/// データベースにコピーするDataMatchingDesignのインスタンスを返す
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DataMatchingDesign DataMatchingDesign
		{
			get
			{
				// The whole parameter object is stored as one JSON string, so renaming a property
				// of MatchingDesignParam changes the stored keys.
				var param = JsonConvert.SerializeObject(MatchingDesignParam);
				var dataMatchingDesign = new DataMatchingDesign()
				{
					matching_design_id = MatchingDesignId,
					param = param,
				};
				return dataMatchingDesign;
			}
		}

		/// <summary>
		/// 試合デザインID
		/// </summary>
		public int MatchingDesignId
		{
			get { return matchingDesignId; }
			// The setter marks the document as modified; editing fields inside MatchingDesignParam
			// does not.
			set { matchingDesignId = value; modified = true; }
		}

		/// <summary>
		/// 試合デザインパラメータ
		/// </summary>
		public MatchingDesignParam MatchingDesignParam
		{
			get { return matchingDesignParam; }
			// Only replacing the whole parameter object marks the document as modified.
			set { matchingDesignParam = value; modified = true; }
		}

		/// <summary>
		/// メモ
		/// </summary>
		public string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}

		/// <summary>
		/// 有効IDを持っているかを返す
		/// </summary>
		/// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Data.Validator.isValidId(MatchingDesignId);
			}
		}
		#region Methods

		#endregion


		//-----------------------------------------------------
		//	METHODS
		//-----------------------------------------------------

		#region implemented abstract members of DocBase

		/// <summary>
		/// Compare the specified obj.
		/// </summary>
		/// <param name="obj">Object.</param>
		public int CompareTo(object obj)
		{
			// obj must be a DocMatchingDesign; any other type gives null and the next line throws.
			var other = obj as DocMatchingDesign;
			// Ordering uses the id only.
			return this.MatchingDesignId.CompareTo(other.MatchingDesignId);
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		public object Clone()
		{
			var newObject = new DocMatchingDesign();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docMatchingDesign.
		/// </summary>
		/// <param name="docMatchingDesign">Document matching design.</param>
		public DocMatchingDesign Copy(DocMatchingDesign docMatchingDesign)
		{
			return Copy(docMatchingDesign, this);
		}

		/// <summary>
		/// Copies field by field through the SDK helper and returns dst.
		/// </summary>
		public static DocMatchingDesign Copy(DocMatchingDesign src, DocMatchingDesign dst)
		{
			return Gallerex.Sdk.Util.Util.Copy(src, dst);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocMatchingDesign"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocMatchingDesign"/>.</returns>
		public override string ToString()
		{
			// Whether the id passes depends only on Data.Validator.isValidId; failing ids,
			// including -1, display as dashes.
			if (IsValid)
			{
				return string.Format("{0:D4}", MatchingDesignId);
			}
			else
			{
				return "--------";
			}
		}

		#endregion
		#region Static Method (Constructing)
		/// <summary>
		/// ドキュメントインスタンスを作成する
		/// </summary>
		/// <returns>The create.</returns>
		/// <param name="matchingDesignId">Identifier.</param>
		public static DocMatchingDesign Create(int matchingDesignId)
		{
			// A new design starts with default parameters and the New status.
			var matchingDesignParam = new MatchingDesignParam();
			var docMatchingDesign = new DocMatchingDesign()
			{
				DataStatusCode = DataStatusCode.New,
				MatchingDesignId = matchingDesignId,
                MatchingDesignParam = matchingDesignParam,
			};
			return docMatchingDesign;
		}
		#endregion
	}
}
