/*
 * Holds one game design record: a numeric id, a free-text memo and a GameDesignParam object that
 * carries the tuning values. Most public properties pass straight through to one field of the
 * current GameDesignParam and set the inherited modified flag. They are marked XmlIgnore, so XML
 * serialization stores the param object once rather than each value a second time. DataGameDesign
 * turns the id and the param into a data row with the param as a JSON string. Create fills the
 * param with starting values, and INVALID is a shared placeholder whose id is invalid.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// ゲームデザイン ドキュメント
    /// </summary>
    public class DocGameDesign : DocBase, ICloneable, IComparable
    {
        // 基本データを作成する場合の ゲームデザインID
        public const int DEFAULT_GAME_DESIGN_ID = 0;    // ゲームデザインID(暫定対応。基本的に0番を使用する)

        // 入力制限：倍率
        private const int MIN_GOLD_EXCHANGE_RATE = 1;      // [最小] 金の交換(ガチャ)レート

        public static DocGameDesign INVALID;

        /// <summary>
        /// Starts at the same invalid id as INVALID, so a design made with the parameterless
        /// constructor matches the placeholder's id until GameDesignId is assigned.
        /// </summary>
        private int gameDesignId = Validator.INVALID_ID;
        /// <summary>
        /// Every pass-through property below reads and writes this object, so assigning a different
        /// param through GameDesignParam changes what all of them return at once.
        /// </summary>
        private GameDesignParam gameDesignParam = new GameDesignParam();
        private string memo = "";

        static DocGameDesign()
        {
            INVALID = new DocGameDesign();
            // Only the id is set, so the placeholder keeps an empty param and memo, and the
            // GameDesignId setter leaves it flagged as modified.
            DocGameDesign docGameDesign = new DocGameDesign
            {
                GameDesignId = Validator.INVALID_ID
            };

            INVALID = docGameDesign;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return GameDesignId; } }

        /// <summary>
        /// DataGameDesignを取得する
        /// </summary>
        [XmlIgnore]
        public DataGameDesign DataGameDesign
        {
            // A new row is built on every read. The whole param is serialized with Json.NET into
            // the param string, Memo is not carried into the row, and editing the returned row
            // does not write back into this document.
            get
            {
                string param = JsonConvert.SerializeObject(gameDesignParam);
                DataGameDesign dataGameDesign = new DataGameDesign
                {
                    game_design_id = GameDesignId,
                    param = param
                };

                return dataGameDesign;
            }
        }

        /// <summary>
        /// ゲームデザインIDを取得・設定する
        /// </summary>
        public int GameDesignId
        {
            get { return gameDesignId; }
            set
            {
                gameDesignId = value;
                // Any assignment marks the design as modified, even one that writes back the value
                // already held; the same holds for every setter in this class.
                modified = true;
            }
        }

        /// <summary>
        /// GameDesignParamを取得・設定する
        /// </summary>
        public GameDesignParam GameDesignParam
        {
            get { return gameDesignParam; }
            set
            {
                // Replacing the param switches the source of all the pass-through properties below
                // and marks the design modified.
                gameDesignParam = value;
                modified = true;
            }
        }

        /// <summary>
        /// 日付が変わる時刻を取得・設定する
        /// </summary>
        [XmlIgnore]
        public string DaySeparateDate
        {
            // Kept as plain text such as "04:00:00"; nothing in this class parses the string or
            // checks its format.
            get { return gameDesignParam.daySeparateDate; }
            set
            {
                gameDesignParam.daySeparateDate = value;
                modified = true;
            }
        }

        /// <summary>
        /// スタミナ回復時間（秒）を取得・設定する
        /// </summary>
        [XmlIgnore]
        public int StaminaRecoverySeconds
        {
            get { return gameDesignParam.staminaRecoverySeconds; }
            set
            {
                gameDesignParam.staminaRecoverySeconds = value;
                modified = true;
            }
        }

        /// <summary>
        /// レベル上限を取得・設定する
        /// </summary>
        [XmlIgnore]
        public int LevelLimit
        {
            // Create starts this at 200 and MultiUnlockLevel at 10; neither setter checks one
            // value against the other.
            get { return gameDesignParam.levelLimit; }
            set
            {
                gameDesignParam.levelLimit = value;
                modified = true;
            }
        }

        /// <summary>
        /// マルチ解放レベルを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int MultiUnlockLevel
        {
            get { return gameDesignParam.multiUnlockLevel; }
            set
            {
                gameDesignParam.multiUnlockLevel = value;
                modified = true;
            }
        }

        /// <summary>
        /// モンスター枠の追加数（1つのクリスタル当たり）を取得・設定する
        /// </summary>
        [XmlIgnore]
        public int MonsterBoxPerCrystal
        {
            // Create starts this at 5 and MaxMonsterBox at 500; the two values are stored
            // independently with no check between them.
            get { return gameDesignParam.monsterBoxPerCrystal; }
            set
            {
                gameDesignParam.monsterBoxPerCrystal = value;
                modified = true;
            }
        }

        /// <summary>
        /// モンスター枠の最大値を取得・設定する
        /// </summary>
        [XmlIgnore]
        public int MaxMonsterBox
        {
            get { return gameDesignParam.maxMonsterBox; }
            set
            {
                gameDesignParam.maxMonsterBox = value;
                modified = true;
            }
        }

        /// <summary>
        /// スーパー進化経験値倍率を取得・設定する
        /// </summary>
        [XmlIgnore]
        public float SuperFusionExpRate
        {
            // Create starts this rate at 2.0f and the same-attribute rate at 1.5f; any float is
            // stored as given, with no range check.
            get { return gameDesignParam.superFusionExpRate; }
            set
            {
                gameDesignParam.superFusionExpRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// 同一属性進化経験値倍率を取得・設定する
        /// </summary>
        [XmlIgnore]
        public float SameAttributeFusionExpRate
        {
            get { return gameDesignParam.sameAttributeFusionExpRate; }
            set
            {
                gameDesignParam.sameAttributeFusionExpRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// ガチャ運ボーナス最大値を取得・設定する
        /// </summary>
        [XmlIgnore]
        public float MaxGachaLuckBonusRate
        {
            // Create starts the maximum at 5.0f and the gacha power at 0.15f; neither setter
            // limits the range.
            get { return gameDesignParam.maxGachaLuckBonusRate; }
            set
            {
                gameDesignParam.maxGachaLuckBonusRate = value;
                modified = true;
            }
        }

        /// <summary>
        /// ガチャ運ボーナス乗数を取得・設定する
        /// </summary>
        [XmlIgnore]
        public float GachaLuckBonusPower
        {
            get { return gameDesignParam.gachaLuckBonusPower; }
            set
            {
                gameDesignParam.gachaLuckBonusPower = value;
                modified = true;
            }
        }

        /// <summary>
        /// 合成運ボーナス乗数を取得・設定する
        /// </summary>
        [XmlIgnore]
        public float FusionLuckBonusPower
        {
            get { return gameDesignParam.fusionLuckBonusPower; }
            set
            {
                gameDesignParam.fusionLuckBonusPower = value;
                modified = true;
            }
        }

        /// <summary>
        /// Fireリーダーのモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int FireLeaderMonsterId
        {
            // The nine starter monster ids form three groups, Fire, Water and Wood, each with a
            // leader and two members. All are plain ints, and nothing here checks that a monster
            // with the id exists.
            get { return gameDesignParam.fireLeaderMonsterId; }
            set
            {
                gameDesignParam.fireLeaderMonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Fireメンバー1のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int FireMember1MonsterId
        {
            get { return gameDesignParam.fireMember1MonsterId; }
            set
            {
                gameDesignParam.fireMember1MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Fireメンバー2のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int FireMember2MonsterId
        {
            get { return gameDesignParam.fireMember2MonsterId; }
            set
            {
                gameDesignParam.fireMember2MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Waterリーダーのモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WaterLeaderMonsterId
        {
            get { return gameDesignParam.waterLeaderMonsterId; }
            set
            {
                gameDesignParam.waterLeaderMonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Waterメンバー1のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WaterMember1MonsterId
        {
            get { return gameDesignParam.waterMember1MonsterId; }
            set
            {
                gameDesignParam.waterMember1MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Waterメンバー2のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WaterMember2MonsterId
        {
            get { return gameDesignParam.waterMember2MonsterId; }
            set
            {
                gameDesignParam.waterMember2MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Woodリーダーのモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WoodLeaderMonsterId
        {
            get { return gameDesignParam.woodLeaderMonsterId; }
            set
            {
                gameDesignParam.woodLeaderMonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Woodメンバー1のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WoodMember1MonsterId
        {
            get { return gameDesignParam.woodMember1MonsterId; }
            set
            {
                gameDesignParam.woodMember1MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Woodメンバー2のモンスターを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WoodMember2MonsterId
        {
            get { return gameDesignParam.woodMember2MonsterId; }
            set
            {
                gameDesignParam.woodMember2MonsterId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Fireチュートリアルステージを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int FireTutorialStageId
        {
            // One tutorial stage id is kept for each of the Fire, Water and Wood groups, each
            // stored as a plain int.
            get { return gameDesignParam.fireTutorialStageId; }
            set
            {
                gameDesignParam.fireTutorialStageId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Waterチュートリアルステージを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WaterTutorialStageId
        {
            get { return gameDesignParam.waterTutorialStageId; }
            set
            {
                gameDesignParam.waterTutorialStageId = value;
                modified = true;
            }
        }

        /// <summary>
        /// Woodチュートリアルステージを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int WoodTutorialStageId
        {
            get { return gameDesignParam.woodTutorialStageId; }
            set
            {
                gameDesignParam.woodTutorialStageId = value;
                modified = true;
            }
        }

        /// <summary>
        /// レベルリストを取得・設定する
        /// </summary>
        [XmlIgnore]
        public List<DashLevelParam> DashLevelList
        {
            // The getter returns the live list, so adding or removing items through it changes the
            // param without setting modified; only assigning a new list marks the design modified.
            get { return gameDesignParam.dashLevelList; }
            set
            {
                gameDesignParam.dashLevelList = value;
                modified = true;
            }
        }

        /// <summary>
        /// 初回クリア報酬セットを取得・設定する
        /// </summary>
        [XmlIgnore]
        public int FirstClearRewardId
        {
            // Stored as a plain id with no check that the reward set exists.
            get { return gameDesignParam.firstClearRewardId; }
            set
            {
                gameDesignParam.firstClearRewardId = value;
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
        /// 有効なデータかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(GameDesignId); } }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocGameDesign other = obj as DocGameDesign;

            // Orders by id alone, so two designs with the same id compare as equal whatever their
            // params hold.
            return GameDesignId.CompareTo(other.GameDesignId);
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// Clone is built on the static Copy, so how Util.Copy fills the destination decides what
        /// Clone and both Copy overloads produce.
        /// </summary>
        public object Clone()
        {
            DocGameDesign docGameDesign = new DocGameDesign();

            return Copy(this, docGameDesign);
        }

        /// <summary>
        /// Copies the argument into this instance, the reverse of the static overload's (src, dst)
        /// order.
        /// </summary>
        public DocGameDesign Copy(DocGameDesign docGameDesign)
        {
            return Copy(docGameDesign, this);
        }

        public static DocGameDesign Copy(DocGameDesign src, DocGameDesign dst)
        {
            return Util.Copy<DocGameDesign>(src, dst);
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            if (IsValid)
            {
                // Shows only the padded id: the default design id 0 gives "0000", and ids of four
                // or more digits are printed unchanged.
                return string.Format("{0:D4}", GameDesignId);
            }
            else
            {
                // An id that Validator.isValidId rejects is shown as a row of dashes instead of a
                // number.
                return "--------";
            }
        }

        #endregion

        /// <summary>
        /// Builds a new design in New status with default values. Unset starter monsters,
        /// tutorial stages, reward and level list keep GameDesignParam's own defaults.
        /// </summary>
        public static DocGameDesign Create(int gameDesignId)
        {
            // Only these eleven fields are set here. Every other GameDesignParam member, including
            // the starter monsters, tutorial stages, reward id and level list, keeps whatever
            // value GameDesignParam's own initializers give it.
            GameDesignParam param = new GameDesignParam
            {
                daySeparateDate = "04:00:00",    // 日付が変わる時刻
                staminaRecoverySeconds = 180,       // 180秒 3分で1回復
                levelLimit = 200,     // レベル上限
                multiUnlockLevel = 10,     // マルチ解放レベル
                monsterBoxPerCrystal = 5, // 枠1つ当たりのクリスタル数
                maxMonsterBox = 500, // モンスター枠の最大値
                superFusionExpRate = 2.0f, // スーパー進化経験値倍率
                sameAttributeFusionExpRate = 1.5f, // 同一属性進化経験値倍率
                maxGachaLuckBonusRate = 5.0f,       // ガチャ運ボーナス最大値
                gachaLuckBonusPower = 0.15f,     // ガチャ運ボーナス乗数
                fusionLuckBonusPower = 1.0f      // 合成運ボーナス乗数
            };

            // DataStatusCode is set first, and the id and param setters then each set modified, so
            // a freshly created design is both New and flagged as modified.
            DocGameDesign docGameDesign = new DocGameDesign
            {
                DataStatusCode = DataStatusCode.New,
                GameDesignId = gameDesignId,
                GameDesignParam = param
            };

            return docGameDesign;
        }
    }
}
