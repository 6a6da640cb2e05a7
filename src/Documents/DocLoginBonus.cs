using System;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Database;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ログインボーナスドキュメント管理クラス
	/// </summary>
	public class DocLoginBonus : DocBase, ICloneable, IComparable
	{
		//-----------------------------------------------------
		//	FIELDS
		//-----------------------------------------------------

		#region Static Field

		/// <summary>
		/// DocLoginBonusのインスタンスNULLオブジェクト
		/// </summary>
		public static DocLoginBonus INVALID;

		/// <summary>
		/// クラスコンストラクタ
		/// </summary>
		static DocLoginBonus()
		{
			// The second assignment replaces this instance; only the one with id -1 is kept as the
			// sentinel.
			INVALID = new DocLoginBonus();

			INVALID = new DocLoginBonus()
			{
				LoginBonusId = -1
			};
		}

		#endregion

		//-----------------------------------------------------
		//	Fields
		//-----------------------------------------------------
		/// <summary>
		/// LoginBonusId
		/// </summary>
		private int loginBonusId = -1;

		/// <summary>
		/// デザインID
		/// </summary>
		private int modelId = -1;
		/// <summary>
		/// 報酬リスト
		/// </summary>
		private List<LoginBonusReward> loginBonusRewardList = new List<LoginBonusReward>();

		/// <summary>
		/// メモ
		/// </summary>
		private string memo = "";
		/// <summary>
		/// ログインボーナス報酬情報を保持する
		/// </summary>
		[Serializable]
		public class LoginBonusReward
		{
			/// <summary>
			/// 有効日数
			/// </summary>
			public Int32 Day { get; set; }
			/// <summary>
			/// 報酬ID
			/// </summary>
			public List<Int32> RewardIdList { get; set; }
			/// <summary>
			/// モデルid
			/// </summary>
			public Int32 ModelId { get; set; }
		}


		//-----------------------------------------------------
		//	PROPERTIES
		//-----------------------------------------------------

		/// <summary>
		/// ID
		/// </summary>
		/// <value>The identifier.</value>
		[System.Xml.Serialization.XmlIgnore]
		public override int Id { get { return LoginBonusId; } }

		/// <summary>
		/// データベースにコピーするDataLoginBonusのインスタンスを返す
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DataLoginBonus DataLoginBonus
		{
			// Only the id and the model id go into this record; the memo is not written, and the
			// rewards are written as separate records.
			get
			{
				var dataLoginBonus = new DataLoginBonus()
				{
					login_bonus_id = LoginBonusId,
					model_id = modelId
				};
				return dataLoginBonus;
			}
		}
		/// <summary>
		/// データベースにコピーするDataLoginBonusRewardのインスタンスを返す
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public List<DataLoginBonusReward> DataLoginBonusRewardList
		{
			// Produces one record per day, each keyed by this LoginBonusId. An empty reward list
			// gives an empty result.
			get
			{
				var dataLoginBonusRewardList = new List<DataLoginBonusReward>();
				loginBonusRewardList.ForEach(loginBonusReward =>
				{
					var dataLoginBonusReward = new DataLoginBonusReward()
					{
						login_bonus_id = LoginBonusId,
						day = loginBonusReward.Day,
						reward_id_csv = CSVParser.restoreInt(loginBonusReward.RewardIdList),
						model_id = loginBonusReward.ModelId,
					};
					dataLoginBonusRewardList.Add(dataLoginBonusReward);
				});
				return dataLoginBonusRewardList;
			}
		}

		/// <summary>
		/// ログインボーナスID
		/// </summary>
		public int LoginBonusId
		{
			get { return loginBonusId; }
			// Every setter marks the document as modified, even when the value does not change.
			set { loginBonusId = value; modified = true; }
		}

		/// <summary>
		/// ログインボーナス報酬リスト
		/// </summary>
		public List<LoginBonusReward> LoginBonusRewardList
		{
			get { return loginBonusRewardList; }
			// Replacing the list marks the document as modified, but adding to or editing the
			// existing list does not.
			set { loginBonusRewardList = value; modified = true; }
		}

		/// <summary>
		/// ログインボーナスのモデルID
		/// </summary>
		public int ModelId
		{
			get{ return modelId; }
			set{ modelId = value; modified = true; }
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
				return Data.Validator.isValidId(LoginBonusId);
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
			// obj must be a DocLoginBonus; any other type gives null and the next line throws.
			var other = obj as DocLoginBonus;
			// Ordering uses the id only, so two bonuses with the same id but different rewards
			// compare as equal.
			return this.LoginBonusId.CompareTo(other.LoginBonusId);
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		public object Clone()
		{
			var newObject = new DocLoginBonus();
			return Copy(this, newObject);
		}

		/// <summary>
		/// Copy the specified docLoginBonus.
		/// </summary>
		/// <param name="docLoginBonus">Document login bonus.</param>
		public DocLoginBonus Copy(DocLoginBonus docLoginBonus)
		{
			return Copy(docLoginBonus, this);
		}

		/// <summary>
		/// Copies field by field through the SDK helper and returns dst.
		/// </summary>
		public static DocLoginBonus Copy(DocLoginBonus src, DocLoginBonus dst)
		{
			return Gallerex.Sdk.Util.Util.Copy(src, dst);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocLoginBonus"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="Gallerex.MonsterDash.Documents.DocLoginBonus"/>.</returns>
		public override string ToString()
		{
			if (IsValid)
			{
				// Shows the id padded to four digits, for example 12 gives "0012".
				return string.Format("{0:D4}", LoginBonusId);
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
		/// <param name="loginBonusId">Identifier.</param>
		/// <param name="day">Number of days.</param>
		public static DocLoginBonus Create(int loginBonusId, int day)
		{
			var loginBonusRewardList = new List<LoginBonusReward>();
			// Day numbers start at 1, so day = 3 gives days 1, 2 and 3. A day of zero or less
			// gives no rewards.
			for (int i = 0; i < day; i++)
			{
				var loginBonusReward = new LoginBonusReward()
				{
					Day = i + 1,
					RewardIdList = new List<int>()
				};
				loginBonusRewardList.Add(loginBonusReward);
			}
			var docLoginBonus = new DocLoginBonus()
			{
				DataStatusCode = DataStatusCode.New,
				LoginBonusId = loginBonusId,
				LoginBonusRewardList = loginBonusRewardList,
			};
			return docLoginBonus;
		}
		#endregion
	}
}
