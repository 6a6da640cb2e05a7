/*
 * Holds one landform record: its id, its attribute, effect and pulse codes, a model id, a memo and
 * eight float rates that describe the tile's effect. Each setter stores the value and sets the
 * inherited modified flag. DataLandform copies everything except the memo into a data row, with
 * the codes cast to int. AttributeTypeCodeName looks up a display name in the code container for
 * the tool's current language. The MIN_ and MAX_ constants give ranges for the rates, but the
 * setters store any value as given.
 */
using System;
using Gallerex.Sdk;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// 地形 ドキュメント
    /// </summary>
    public class DocLandform : DocBase, ICloneable, IComparable
    {
        // 入力制限：マスの効果
        public const float MIN_ATTRIBUTE_MATCH_RATE = 0.0f;     // [最小] 属性一致率
        /// <summary>
        /// On the 1.0 = 100% scale used by the rate properties, the upper bound of 9.9 allows up to
        /// 990%.
        /// </summary>
        public const float MAX_ATTRIBUTE_MATCH_RATE = 9.9f;     // [最大] 属性一致率
        public const float MIN_POWER_RATE = 0.0f;             // [最小] パワー割合
        public const float MAX_POWER_RATE = 9.9f;             // [最大] パワー割合
        public const float MIN_ACCELERATE_RATE = 0.0f;             // [最小] 加速力割合
        public const float MAX_ACCELERATE_RATE = 9.9f;             // [最大] 加速力割合
        public const float MIN_GRIP_RATE = 0.0f;             // [最小] グリップ割合
        public const float MAX_GRIP_RATE = 9.9f;             // [最大] グリップ割合
        public const float MIN_STAMINA_DOWN_RATE = 0.0f;             // [最小] スタミナ減少割合
        public const float MAX_STAMINA_DOWN_RATE = 9.9f;             // [最大] スタミナ減少割合
        public const float MIN_SKILL_RECOVERY_RATE = 0.0f;           // [最小] 奥義回復割合
        /// <summary>
        /// Skill recovery alone allows up to 100.0, which is 10000% on the same scale; every other
        /// rate stops at 9.9.
        /// </summary>
        public const float MAX_SKILL_RECOVERY_RATE = 100.0f;             // [最大] 奥義回復割合
        public const float MIN_GUTS_RATE = 0.0f;                   // [最小] 根性割合
        public const float MAX_GUTS_RATE = 9.9f;                   // [最大] 根性割合
        public const float MIN_SPEED_RATE = 0.0f;                  // [最小] 球速割合
        public const float MAX_SPEED_RATE = 9.9f;                  // [最大] 球速割合

        public static DocLandform INVALID;

        #region 地形
        /// <summary>
        /// Ids start invalid and codes start at INVALID, the same state that Create and INVALID
        /// leave them in.
        /// </summary>
        private int landformId = Validator.INVALID_ID;
        private AttributeTypeCode attributeTypeCode = AttributeTypeCode.INVALID;
        private LandformEffectTypeCode landformEffectTypeCode = LandformEffectTypeCode.INVALID;
        private int modelId = Validator.INVALID_ID;
        private LandformPulseRateCode landformPulseRateCode = LandformPulseRateCode.INVALID;
        private string memo = "";
        #endregion

        #region マスの効果
        /// <summary>
        /// The rates have no initializer, so they start at 0.0f, which is the lower bound of every
        /// range above.
        /// </summary>
        private float attributeMatchRate;
        private float powerRate;
        private float accelerateRate;
        private float gripRate;
        private float staminaDownRate;
        private float skillRecoveryRate;
        private float gutsRate;
        private float speedRate;
        #endregion

        static DocLandform()
        {
            INVALID = new DocLandform();
            // Only the id is set. The LandformId setter also marks the placeholder as modified,
            // and its codes stay INVALID.
            DocLandform docLandform = new DocLandform
            {
                LandformId = Validator.INVALID_ID
            };

            INVALID = docLandform;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return LandformId; } }

        /// <summary>
        /// 地形データを取得する
        /// </summary>
        [XmlIgnore]
        public DataLandform DataLandform
        {
            get
            {
                // A new row is built on every read, so later edits to this document do not reach
                // rows already taken. Enum codes are written as their int values, and Memo is left
                // out.
                DataLandform landform = new DataLandform
                {
                    landform_id = LandformId,
                    attribute_type = (int)AttributeTypeCode,
                    effect_type = (int)LandformEffectTypeCode,
                    model_id = ModelId,
                    pulse_rate = (int)LandformPulseRateCode,
                    attribute_match_rate = AttributeMatchRate,
                    power_rate = PowerRate,
                    accelerate_rate = AccelerateRate,
                    grip_rate = GripRate,
                    stamina_down_rate = StaminaDownRate,
                    skill_recovery_rate = SkillRecoveryRate,
                    guts_rate = GutsRate,
                    speed_rate = SpeedRate
                };

                return landform;
            }
        }

        /// <summary>
        /// 地形ID
        /// </summary>
        public int LandformId
        {
            get { return landformId; }
            set
            {
                landformId = value;
                // Any assignment marks the landform modified, even one that writes the value it
                // already has.
                modified = true;
            }
        }

        /// <summary>
        /// マスの属性コードを取得・設定する
        /// </summary>
        public AttributeTypeCode AttributeTypeCode
        {
            get { return attributeTypeCode; }
            set
            {
                attributeTypeCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// 効果コードを取得・設定する
        /// </summary>
        public LandformEffectTypeCode LandformEffectTypeCode
        {
            get { return landformEffectTypeCode; }
            set
            {
                landformEffectTypeCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// モデルIDを取得・設定する
        /// </summary>
        public int ModelId
        {
            get { return modelId; }
            set
            {
                modelId = value;
                modified = true;
            }
        }

        /// <summary>
        /// 点滅タイミングを取得・設定する
        /// </summary>
        public LandformPulseRateCode LandformPulseRateCode
        {
            get { return landformPulseRateCode; }
            set
            {
                landformPulseRateCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// 属性一致率（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float AttributeMatchRate
        {
            // Stored as given: nothing here clamps the value to the MIN_ATTRIBUTE_MATCH_RATE to
            // MAX_ATTRIBUTE_MATCH_RATE range, so 12.0 would be kept as 12.0.
            get { return attributeMatchRate; }
            set
            {
                attributeMatchRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// パワー割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float PowerRate
        {
            get { return powerRate; }
            set
            {
                powerRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// 加速力割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float AccelerateRate
        {
            get { return accelerateRate; }
            set
            {
                accelerateRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// グリップ割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float GripRate
        {
            get { return gripRate; }
            set
            {
                gripRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// スタミナ消費割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float StaminaDownRate
        {
            get { return staminaDownRate; }
            set
            {
                staminaDownRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// 必殺ゲージ回復割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float SkillRecoveryRate
        {
            get { return skillRecoveryRate; }
            set
            {
                // Meant for the wider 0.0 to 100.0 range of the skill recovery constants, but it
                // is stored unchecked like the other rates.
                skillRecoveryRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// 根性割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float GutsRate
        {
            get { return gutsRate; }
            set
            {
                gutsRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// 球速割合（0.0=0% 1.0=100%）を取得・設定する
        /// </summary>
        public float SpeedRate
        {
            get { return speedRate; }
            set
            {
                speedRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// メモを取得・設定する
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set
            {
                memo = value;
                modified = true;
            }
        }

        /// <summary>
        /// 属性コード名を取得する
        /// </summary>
        [XmlIgnore]
        public string AttributeTypeCodeName
        {
            get
            {
                // The container is picked by ToolDataContainer.LanguageCode at the moment of the
                // read, so the same landform can return a different name after the tool language
                // changes.
                MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);

                // The current AttributeTypeCode is the key, and that includes INVALID on a
                // landform whose attribute has not been set yet.
                DocCode<AttributeTypeCode> docCode = monsterDashCodeContainer.AttributeTypeCodeDictionary[AttributeTypeCode];

                string name = docCode.codeName;

                return name;
            }
        }


        /// <summary>
        /// 有効なデータかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(LandformId); } }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocLandform other = obj as DocLandform;

            // Ordered by landform id alone; the codes and rates play no part.
            return LandformId.CompareTo(other.LandformId);
        }

        #endregion

        #region ICloneable メンバ

        public object Clone()
        {
            DocLandform docLandform = new DocLandform();

            return Copy(this, docLandform);
        }

        /// <summary>
        /// Copies the argument into this instance, the opposite direction from the static (src,
        /// dst) overload.
        /// </summary>
        public DocLandform Copy(DocLandform docLandform)
        {
            return Copy(docLandform, this);
        }

        public static DocLandform Copy(DocLandform src, DocLandform dst)
        {
            return Util.Copy<DocLandform>(src, dst);
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            if (IsValid)
            {
                // Shows only the padded id, for example "0012" for landform 12.
                return string.Format("{0:D4}", LandformId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        /// <summary>
        /// Only the id and New status are set; codes keep INVALID and rates stay 0.0.
        /// </summary>
        public static DocLandform Create(int landformId)
        {
            // The LandformId setter marks the new landform modified, so it starts both New and
            // modified, with INVALID codes and zero rates.
            DocLandform docLandform = new DocLandform
            {
                DataStatusCode = Gallerex.Sdk.Codes.DataStatusCode.New,
                LandformId = landformId
            };

            return docLandform;
        }
    }
}
