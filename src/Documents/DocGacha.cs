/*
 * Holds one gacha definition for the editing tool: its id, type, prices in three currencies,
 * monster level and dash ranges, stat bonuses, daily free flag and presentation model. Every
 * settable property writes a private field and raises the inherited modified flag, so edits are
 * tracked per document. The DataGacha getter flattens the current values into a fresh DataGacha
 * row for the database. In that row, enums become ints, the bool becomes 1 or 0, and the payment
 * type comes from whichever price is set. Documents sort by GachaId and copy through Util.Copy,
 * and Create builds a new one marked New.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Generic;
using Gallerex.Sdk.Serialize;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ガチャシードDocument
	/// </summary>
	public class DocGacha : DocBase, ICloneable, IComparable 
	{
		#region 静的メンバ変数

		/// <summary>
		/// 無効なドキュメント
		/// </summary>
		public static DocGacha INVALID;

		#endregion

		#region 静的コンストラクタ

		/// <summary>
		/// The final INVALID carries GachaId -1, set through the property, so it is also flagged
		/// modified.
		/// </summary>
		static DocGacha()
		{
			INVALID = new DocGacha();
			INVALID = new DocGacha()
			{ GachaId = -1 };
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// The base document's Id is the gacha id, so a default or INVALID document reports -1.
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			get { return GachaId; }
		}

		/// <summary>
		/// DBに登録する時に使用するデータ
		/// </summary>
		[XmlIgnore]
		public DataGacha DataGacha
		{
			get
			{
				// A new row is built on every read, so changes made to the returned object never
				// flow back into the document. Memo and GachaTypeCodeName are not carried into it,
				// and payment_type is derived rather than stored.
				DataGacha data = new()
				{

					gacha_id = GachaId,
					gacha_type = (int)GachaTypeCode,
					gacha_point = GachaPoint,
					crystal = Crystal,
					min_monster_level = MinMonsterLevel,
					max_monster_level = MaxMonsterLevel,
					speed_power_up = SpeedPowerUp,
					stamina_power_up = StaminaPowerUp,
					min_dash = MinDash,
					max_dash = MaxDash,
					free_daily_gacha = FreeDailyGacha == true ? 1 : 0,
					model_id = ModelId,
					medal = Medal,
					payment_type = (int)PaymentTypeCode,
				};

				return data;
			}
		}

		/// <summary>
		/// ガチャID(単一)
		/// </summary>
		public int GachaId
		{
			get { return gachaId; }
			// Like every setter in this class, this raises modified even when the new value equals
			// the old one.
			set { gachaId = value; modified = true; }
		}
		int gachaId = -1;


		/// <summary>
		/// ガチャ種類コード
		/// </summary>
		public GachaTypeCode GachaTypeCode
		{
			get { return gachaTypeCode; }
			set { gachaTypeCode = value; modified = true; }
		}
		GachaTypeCode gachaTypeCode = GachaTypeCode.INVALID;

		/// <summary>
		/// ガチャポイント
		/// </summary>
		public int GachaPoint
		{
			get { return gachaPoint; }
			set { gachaPoint = value; modified = true; }
		}
		int gachaPoint;

		/// <summary>
		/// クリスタル
		/// </summary>
		public int Crystal
		{
			get { return crystal; }
			set { crystal = value; modified = true; }
		}
		int crystal;

		/// <summary>
		/// モンスターの周回限界レベル	モンスター個体。１周すると＋１される。メダルは、更新によってレベルがいくら上がってもランダムで決定できるが、エサ系アイテムは、周回できない仕様のため、上限が決められている。GMさんツールからデータ追加の機能開発時には必ず必要。
		/// </summary>
		public int MinMonsterLevel
		{
			get { return minMonsterLevel; }
			set { minMonsterLevel = value; modified = true; }
		}
		/// <summary>
		/// Together with maxMonsterLevel's default of 999, a new document spans levels 1 through
		/// 999.
		/// </summary>
		int minMonsterLevel = 1;

		/// <summary>
		/// モンスターレベル限界	ガチャ個体。限界
		/// </summary>
		public int MaxMonsterLevel
		{
			get { return maxMonsterLevel; }
			set { maxMonsterLevel = value; modified = true; }
		}
		int maxMonsterLevel = 999;


		/// <summary>
		/// 速度上昇値	0.0-1.0	
		/// </summary>
		public float SpeedPowerUp
		{
			get { return speedPowerUp; }
			set { speedPowerUp = value; modified = true; }
		}
		float speedPowerUp = 0f;

		/// <summary>
		/// 持久上昇値	0.0-1.0
		/// </summary>
		public float StaminaPowerUp
		{
			get { return staminaPowerUp; }
			set { staminaPowerUp = value; modified = true; }
		}
		float staminaPowerUp = 0f;

		/// <summary>
		/// GM追加時最小の加点ポイント
		/// </summary>
		public int MinDash
		{
			get { return minDash; }
			set { minDash = value; modified = true; }
		}
		/// <summary>
		/// Min and max dash both start at 1, so a new document's dash range is 1 to 1 until edited.
		/// </summary>
		int minDash = 1;

		/// <summary>
		/// GM追加時最大の加点ポイント
		/// </summary>
		public int MaxDash
		{
			get { return maxDash; }
			set { maxDash = value; modified = true; }
		}
		int maxDash = 1;

		/// <summary>
		/// デイリーフリーガチャ	0=存在しない 1=存在する
		/// </summary>
		public bool FreeDailyGacha
		{
			get { return freeDailyGacha; }
			set { freeDailyGacha = value; modified = true; }
		}
		bool freeDailyGacha = false;

		/// <summary>
		/// ガチャ演出モデルID
		/// </summary>
		public int ModelId
		{
			get { return modelId; }
			set { modelId = value; modified = true; }
		}
		int modelId = -1;

		/// <summary>
		/// メモ
		/// </summary>
		public string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}
		string memo = "";

		/// <summary>
		/// メダル
		/// </summary>
		public int Medal
		{
			get { return medal; }
			set { medal = value; modified = true; }
		}
		int medal = 0;

		/// <summary>
		/// PaymentTypeCode
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PaymentTypeCode PaymentTypeCode
		{
			// Checks the prices in a fixed order (point, then crystal, then medal) and returns the
			// first that is positive. For example, GachaPoint 0, Crystal 50 and Medal 10 give
			// CRYSTAL. When all three are zero or negative, the result is INVALID. It has no
			// setter, so it is recomputed on each read and skipped by XML serialization.
			get
			{
				// ガチャポイント・クリスタル・メダルどの通貨で引くか
				if (GachaPoint > 0)
				{
					return PaymentTypeCode.POINT;
				}
				if (Crystal > 0)
				{
					return PaymentTypeCode.CRYSTAL;
				}
				if (Medal > 0)
				{
					return PaymentTypeCode.MEDAL;
				}
				return PaymentTypeCode.INVALID;
			}
		}

		/// <summary>
		/// 有効性チェック
		/// </summary>
		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId(GachaId); } }

		[XmlIgnore]
		public string GachaTypeCodeName
		{
			get
			{
				// Looks up the name in the code container for the tool's current language, so the
				// same document can return a different name after ToolDataContainer.LanguageCode
				// changes.
				MonsterDashCodeContainer container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				var c = container.GachaTypeCodeDictionary[GachaTypeCode];
				string name = c.codeName;
				return name;
			}
		}
		#endregion

		#region IComparable implementation

		/// <summary>
		/// Orders by GachaId alone, so two documents with the same id compare as equal; for
		/// example, 3 against 12 gives a negative result. The argument must be a DocGacha, because
		/// any other object becomes null through the as cast.
		/// </summary>
		public int CompareTo(object obj)
		{
			DocGacha other = obj as DocGacha;
			return GachaId.CompareTo(other.GachaId);
		}

		#endregion

		#region ICloneable implementation

		/// <summary>
		/// Clone
		/// </summary>
		public object Clone()
		{
			// Copies this document's values into a fresh instance through the static Copy, with
			// this as the source.
			DocGacha docGacha = new DocGacha();

			return Copy(this, docGacha);
		}

		/// <summary>
		/// thisを指定のドキュメントにコピー
		/// </summary>
		/// <param name="docGacha"></param>
		/// <returns></returns>
		public DocGacha Copy(DocGacha docGacha)
		{
			// The argument is passed as the source and this as the destination, so the given
			// document's values are copied into this one.
			return Copy(docGacha, this);
		}

		/// <summary>
		/// ソースのドキュメントを指定のドキュメントにコピー
		/// </summary>
		/// <param name="src"></param>
		/// <param name="dst"></param>
		/// <returns></returns>
		public static DocGacha Copy(DocGacha src, DocGacha dst)
		{
			// Clone and both Copy overloads all go through this single call to Util.Copy.
			return Util.Copy(src, dst);
		}
		#endregion

		#region Operator overloading

		public override string ToString()
		{
			if (IsValid)
			{
				// Zero-pads to at least four digits: id 7 prints as 0007, while 12345 keeps all
				// five digits.
				return string.Format("{0:D4}", GachaId);
			}
			else
			{
				return "--------";
			}
		}

		#endregion

		/// <summary>
		/// Because GachaId is assigned through its setter, the returned document is already flagged
		/// modified as well as marked New.
		/// </summary>
		public static DocGacha Create(int gachaId)
		{
			// A new document starts with DataStatusCode New, whatever id it is given.
			DocGacha docGacha = new()
			{
				DataStatusCode = DataStatusCode.New,
				GachaId = gachaId,

			};

			return docGacha;
		}
		/// <summary>
		/// Serializable pair of a rarity code and a float rate, nested inside DocGacha.
		/// </summary>
		[Serializable]
		public class RareRate
		{
			public RareCode RareCode
			{
				get;
				set;
			}
			public float Rate
			{
				get;
				set;
			}
		}
	}
}
