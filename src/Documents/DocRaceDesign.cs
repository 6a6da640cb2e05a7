/*
 * Holds one race design: an id, a memo and a RaceDesignParam bag of race tuning values, and turns
 * the parameters into a JSON-carrying DataRaceDesign record on demand. Each property setter raises
 * the inherited modified flag. Edits made inside the RaceDesignParam object raise nothing, because
 * that class has plain auto-properties. Create marks a new design with the New status, and Copy
 * and Clone pass the field copying to Util.Copy. Validity and the display text both depend on
 * whether the id passes Validator.isValidId.
 */
using System;
using System.Collections.Generic;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;

using Gallerex.Sdk.Maths;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

using Newtonsoft.Json;

namespace Gallerex.MonsterDash.Documents
{
	/*****
	* レース設計管理クラス
	*****/
    public class DocRaceDesign : DocBase, ICloneable, IComparable
	{
        /// <summary>
        /// Sentinel design with id -1, built once in the static constructor.
        /// </summary>
        public static DocRaceDesign INVALID;

        static DocRaceDesign()
        {
            INVALID = new DocRaceDesign();
            DocRaceDesign _INVALID = new DocRaceDesign
			{
                RaceDesignId = -1,
			};
            INVALID = _INVALID;
        }

        public const int RACE_DESIGN_ID = 0;
        /// <summary>
        /// These are bounds for per-attribute speed rates, tired-speed factors and ranking guts
        /// rates. The setters here store any value, so the limits only take effect where callers
        /// apply them.
        /// </summary>
        public const float MIN_ATTRIBUTE_SPEED_RATE = 0.0f;
        public const float MAX_ATTRIBUTE_SPEED_RATE = 9.99f;
        public const float MIN_TIRED_SPEED_FACTOR = 0.0f;
        public const float MAX_TIRED_SPEED_FACTOR = 1.0f;
        public const float MIN_RANKING_GUTS_RATE = 0.0f;
        public const float MAX_RANKING_GUTS_RATE = 9.99f;

        /// <summary>
        /// Starts at -1, the same id the INVALID sentinel uses, until Create or the setter assigns
        /// a real one.
        /// </summary>
        private int raceDesignId = -1;
        /// <summary>
        /// Starts as an empty parameter object, so DataRaceDesign can serialize a freshly
        /// constructed design; its list properties still start out null.
        /// </summary>
        private RaceDesignParam raceDesignParam = new RaceDesignParam();
        private string memo = "";

		/*****
		 * バインド
		*****/
		[System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return RaceDesignId; } }

        [System.Xml.Serialization.XmlIgnore]
        public DataRaceDesign DataRaceDesign
        {
            get
            {
                // The parameters are serialized on every read, so each access yields a new
                // DataRaceDesign, and editing the returned record leaves this document unchanged.
                // Newtonsoft uses property names as JSON keys, so renaming a RaceDesignParam
                // property changes the stored format.
                string paramString = JsonConvert.SerializeObject(RaceDesignParam);
                DataRaceDesign dataRaceDesign = new DataRaceDesign
                {
                    race_design_id = RaceDesignId,
                    param = paramString,
                };

                return dataRaceDesign;
            }
        }

        public int RaceDesignId
        {
            get
            {
                return raceDesignId;
            }

            set
            {
                // Every setter marks the document modified, even when the new value equals the old
                // one.
                this.raceDesignId = value;
                modified = true;
            }
        }

        public RaceDesignParam RaceDesignParam
        {
            get
            {
                return raceDesignParam;
            }

            set
            {
                // Only replacing the whole object counts as a change; setting a property on the
                // existing RaceDesignParam leaves the modified flag untouched.
                this.raceDesignParam = value;
                modified = true;
            }
        }

        public string Memo
        {
            get
            {
                return memo;
            }

            set
            {
                this.memo = value;
                modified = true;
            }
        }

		/* You must be redefine */
		[System.Xml.Serialization.XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(RaceDesignId); } }

		/* You must be redefine */
		public int CompareTo(object obj)
		{
            // Orders by RaceDesignId; the argument is read through an as cast, so it must be a
            // DocRaceDesign.
            DocRaceDesign docRaceDesign = obj as DocRaceDesign;
            return this.RaceDesignId.CompareTo(docRaceDesign.RaceDesignId);
		}

        /*****
         * アイテムのコピー関連
        *****/
        public object Clone()
        {
            DocRaceDesign docRaceDesign = new DocRaceDesign();
            return Copy(this, docRaceDesign);
        }

        /// <summary>
        /// Copies in the reverse direction of the static overload's parameters: a.Copy(b) copies b
        /// into a and returns a.
        /// </summary>
        public DocRaceDesign Copy(DocRaceDesign docRaceDesign)
        {
            return Copy(docRaceDesign, this);
        }

        public static DocRaceDesign Copy(DocRaceDesign src, DocRaceDesign dst)
        {
            return Util.Copy<DocRaceDesign>(src, dst);
        }

		/*****
		 * 操作メソッド
		*****/
		public override string ToString()
		{
			// Id 12 prints as "0012"; any id that Validator.isValidId rejects prints dashes
			// instead.
			if (IsValid)
			{
				return string.Format("{0:D4}", RaceDesignId);
			}
			else
			{
				return "--------";
			}
		}

        public static DocRaceDesign Create(int RaceDesignId)
        {
            // The initializer also assigns RaceDesignId through its setter, so a created design
            // starts with its modified flag raised as well as the New status.
            DocRaceDesign docRaceDesign = new DocRaceDesign
            {
                DataStatusCode = DataStatusCode.New,
                RaceDesignId = RaceDesignId,
            };
            return docRaceDesign;
        }
	}

    /// <summary>
    /// A plain property bag serialized as a whole into DataRaceDesign.param. The lowercase names
    /// double as JSON keys, and no property records when it has been changed.
    /// </summary>
    public class RaceDesignParam
    {
        /*****
         * 共通パラメータ
        *****/

        // 速度係数
        public float speedFactor { get; set; }
        // 能力値による速度加算係数
        public List<float> attributeSpeedRateList { get; set; }
        // 減速後のキャラの速度に適用するバフ(固定ブースト) 
        public float baseFixTiredSpeedFactor { get; set; }
        // 減速後のプレイヤーキャラの速度に適用するバフ(固定ブースト) 
        public float specialFixTiredSpeedFactor { get; set; }

        public float baseSwingTiredSpeedFactor { get; set; }

        public float specialSwingTiredSpeedFactor { get; set; }

        // 通常加速
        public float accelerateTypeAccelerate { get; set; }
        // 高速型加速
        public float highSpeedTypeaccelerate { get; set; }
        // 階段走行によるブースト量変化
        public int accelerateDashFactor { get; set; }
        // 減速
        public float deaccelerate { get; set; }
        // 階段走行による減速抵抗量
        public int deaccelerateCalmFactor { get; set; }

		// 順位による気力補正
        public List<float> rankingGutsRateList { get; set; }
		// スパート準備のBest判定が効果を発揮する開始時間
        public float bestStartTimeRange { get; set; }
		// スパート準備のGood判定が効果を発揮する開始時間
        public float goodStartTimeRange { get; set; }
		// スパート準備のBest判定の加速倍率
        public float bestStartDashFactor { get; set; }
		// スパート準備のGood判定の加速倍率
        public float goodStartDashFactor { get; set; }
		// ナイスタッチのBest判定が効果を発揮する開始時間
        public float bestNiceTouchRange { get; set; }
		// ナイスタッチのGood判定が効果を発揮する開始時間
        public float goodNiceTouchRange { get; set; }
		// ナイスタッチのBest判定の加速倍率
        public float bestNiceTouchDashFactor { get; set; }
		// ナイスタッチのGood判定の加速倍率
        public float goodNiceTouchDashFactor { get; set; }

        // スタミナ回復倍率
        public float staminaRecoveryRate { get; set; }
        // レース制限時間
        public float timeOver { get; set; }

        // 複数スキル発動間隔
        public float multiSkipWaitTime { get; set; }


        /*****
         * 位置取りパラメータ
        *****/

        // AIが位置取りなのかを判定する際の基準となる距離係数
        public int aiSwitchDistanceFactor { get; set; }

        // AIが選手交代をする基準となる距離
        public int aiSwitchMaxDistance { get; set; }

        // AIスタミナ切り替え基準
        public float aiSwitchMinStamina { get; set; }

        // 入れ替わり直後の走行速度低下率
        public float switchRunningFactor { get; set; }

        // 入れ替わり直後のスパート準備低下率
        public float switchStartDashFactor { get; set; }

        // 入れ替わり直後の加速倍率
        public float switchPowerFactor { get; set; }

        // 入れ替わった後のスタミナ低下量
        public float switchStaminaDownFactor { get; set; }

        // 入れ替わり時のダメージによって落ちるスタミナが下回ることをしない量
        public float switchDamageFloorFactor { get; set; }


        /*****
         * ガッツスキル関連パラメータ
        *****/

        // ガッツ値の基準数値
        public int baseGuts { get; set; }


        /*****
         * 未使用パラメータ
        *****/

        public float accelerateTypeAccelerateCurve { get; set; }
        public float highSpeedTypeAccelerateCurve { get; set; }

        public float speedLimit { get; set; }

        public float slipAnimePlayRate { get; set; }
        public float photoFinishAnimePlayRate { get; set; }
        public float photoFinishRange { get; set; }
        public float photoFinishGoalTimeRange { get; set; }
        public float photoFinishTimeRange { get; set; }

        // スーパースパート準備開始の判定の基準となる係数
        public List<float> superStartDashRateList { get; set; }
        // スパート準備開始の判定の基準となる係数
        public List<float> startDashRateList { get; set; }

        public List<float> niceTouchPlusList { get; set; }

        public float niceTouchCharacterRange { get; set; }

        public float switchCoolDownTime { get; set; }

        public float gutsEffectPlusTime { get; set; }

        public float skillApproachDistanceFactor { get; set; }

        public float accelerateSpeedFactor { get; set; }

        public float deaccelerateSpeedFactor { get; set; }

        /// <summary>
        /// List-valued parameters have no initializer and stay null until assigned, so code reading
        /// them from a fresh object must expect null.
        /// </summary>
        public List<float> dashLevelSpeedFactorList { get; set; }

        public float speedAdjustFactor { get; set; }

        public float raceSyncThreshold { get; set; }
        public int raceSyncInterval { get; set; }
    }
}
