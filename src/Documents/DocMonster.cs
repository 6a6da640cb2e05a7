/*
 * Holds one monster's master data as an editable document and projects it into flat row records:
 * one DataMonster, plus one row for each attribute match, each level and each passive skill. Every
 * property setter stores the value and then raises the inherited modified flag, so any write marks
 * the document as changed, even a write of an unchanged value. The row projections are rebuilt
 * from current state on every read and each row is stamped with MonsterId, so the id should be set
 * before they are read. Create builds a new document with its default lists filled, while Clone
 * and both Copy overloads pass field copying to Util.Copy. Display names for the code-typed fields
 * are resolved at read time through a per-language code container.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// Sorted by MonsterId through CompareTo, and Id is overridden to return MonsterId as well, so
    /// code working on the base type sees the same key.
    /// </summary>
    public class DocMonster : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Number of passive skill slots Create adds, numbered 0 through 5.
        /// </summary>
        public const int MAX_PASSIVE_SKILL = 6;
        /// <summary>
        /// The MIN/MAX pairs below give ranges for the numeric fields; the setters in this class
        /// store values as given and do not check them against these bounds.
        /// </summary>
        public const float MIN_SPEED = 0.0f;
        public const float MAX_SPEED = 9999.0f;
        public const float MIN_STAMINA = 0.0f;
        public const float MAX_STAMINA = 9999.0f;
        public const int MIN_BASE_PRICE = 0;
        public const int MAX_BASE_PRICE = 9999999;
        public const float MIN_STAMINA_RECOVERY = 0.0f;
        public const float MAX_STAMINA_RECOVERY = 10.0f;
        public const float MIN_SPEED_POWER_UP_LIMIT = 0.0f;
        public const float MAX_SPEED_POWER_UP_LIMIT = 9999.0f;
        public const float MIN_STAMINA_POWER_UP_LIMIT = 0.0f;
        public const float MAX_STAMINA_POWER_UP_LIMIT = 9999.0f;
        public const int MIN_BASE_POWER_UP_COST = 0;
        public const int MAX_BASE_POWER_UP_COST = 9999999;
        public const float MIN_BASE_SPEED_POWER_UP = 0.0f;
        public const float MAX_BASE_SPEED_POWER_UP = 9999.0f;
        public const float MIN_BASE_STAMINA_POWER_UP = 0.0f;
        public const float MAX_BASE_STAMINA_POWER_UP = 9999.0f;
        public const int MIN_BASE_POWER_UP_EXP = 0;
        public const int MAX_BASE_POWER_UP_EXP = 9999999;

        /// <summary>
        /// Bit flags combined into MonsterDisplayTypeFlag. Each constant is a single bit, so
        /// several can be set at once: 0x1 | 0x8 = 0x9 marks both normal gacha and evolution.
        /// </summary>
        public const int MONSTER_DISPLAY_TYPE_FLAG_NONE = 0x0;
        public const int MONSTER_DISPLAY_TYPE_FLAG_NORMAL_GACHA = 0x1;
        public const int MONSTER_DISPLAY_TYPE_FLAG_PREMIUM_GACHA = 0x2;
        public const int MONSTER_DISPLAY_TYPE_FLAG_EVENT_GACHA = 0x4;
        public const int MONSTER_DISPLAY_TYPE_FLAG_EVOLUTION = 0x8;
        public const int MONSTER_DISPLAY_TYPE_FLAG_REWARD = 0x10;

        public static DocMonster INVALID = new DocMonster();

        /// <summary>
        /// The field initializer first creates a plain instance. This constructor then replaces it
        /// with one whose MonsterId is assigned -1 through the setter, and that assignment also
        /// raises the instance's modified flag.
        /// </summary>
        static DocMonster()
        {
            DocMonster invalidMonster = new DocMonster();
            invalidMonster.MonsterId = -1;
            INVALID = invalidMonster;
        }

        [XmlIgnore]
        public override int Id
        {
            // Base-class lookups by Id therefore use MonsterId, the same key that CompareTo and
            // ToString use.
            get { return MonsterId; }
        }

        [XmlIgnore]
        public DataMonster DataMonster
        {
            get
            {
                // A new record is built on every read, so edits to the returned object do not
                // reach this document. MaxLevel, the four level endpoints, Memo and
                // MonsterDisplayTypeFlag are not carried into this record; level values leave only
                // through DataMonsterLevelList.
                DataMonster dataMonster = new DataMonster();
                dataMonster.action_skill_id = ActionSkillId;
                // Enum-typed codes are written as their underlying int values, and the target
                // field name attirbute_type is used exactly as the record declares it.
                dataMonster.attirbute_type = (int)AttributeTypeCode;
                dataMonster.base_power_up_cost = BasePowerUpCost;
                dataMonster.base_power_up_exp = BasePowerUpExp;
                dataMonster.base_price = BasePrice;
                dataMonster.base_speed_power_up = BaseSpeedPowerUp;
                dataMonster.base_stamina_power_up = BaseStaminaPowerUp;
                dataMonster.evolution_line_id = EvolutionLineId;
                dataMonster.leader_skill_id = LeaderSkillId;
                dataMonster.model_id = ModelId;
                dataMonster.se_set_id = SeSetId;
                dataMonster.monster_id = MonsterId;
                dataMonster.monster_family = (int)MonsterFamilyCode;
                dataMonster.monster_category = (int)MonsterCategoryCode;
                dataMonster.monster_type = (int)MonsterTypeCode;
                dataMonster.power_up_exp_id = PowerUpExpId;
                dataMonster.power_up_type = (int)MonsterPowerUpTypeCode;
                dataMonster.rare = (int)RareCode;
                dataMonster.speed_down_limit = SpeedDownLimit;
                dataMonster.speed_power_up_limit = SpeedPowerUpLimit;
                dataMonster.stamina_power_up_limit = StaminaPowerUpLimit;
                dataMonster.stamina_recovery = StaminaRecovery;
                return dataMonster;
            }
        }

        [XmlIgnore]
        public List<DataMonsterAttribute> DataMonsterAttributeList
        {
            get
            {
                List<DataMonsterAttribute> dataMonsterAttributeList = new List<DataMonsterAttribute>();
                // Produces one row per AttributeMatch, in list order, each tagged with the current
                // MonsterId. An empty list gives an empty result, and if the list has been set to
                // null the foreach throws.
                foreach (var attributeMatch in attributeMatchList)
                {
                    DataMonsterAttribute dataMonsterAttribute = new DataMonsterAttribute();
                    dataMonsterAttribute.monster_id = MonsterId;
                    dataMonsterAttribute.attribute_type = (int)attributeMatch.AttributeTypeCode;
                    dataMonsterAttribute.attribute_match = (int)attributeMatch.AttributeMatchCode;
                    dataMonsterAttributeList.Add(dataMonsterAttribute);
                }
                return dataMonsterAttributeList;
            }
        }

        [XmlIgnore]
        public List<DataMonsterLevel> DataMonsterLevelList
        {
            get
            {
                List<DataMonsterLevel> dataMonsterLevelList = new List<DataMonsterLevel>();
                // Produces one row for each level from 1 to MaxLevel inclusive. A MaxLevel of 0 or
                // less yields no rows at all.
                for (int level = 1; level <= MaxLevel; level++)
                {
                    // p is the level's position as a percentage from the first level to the last.
                    // With maxLevel 5, level 1 gives 0, level 3 gives 2*100/4 = 50, and level 5
                    // gives 100. When maxLevel is 1 the divisor would be zero, so the single level
                    // takes p = 100, which is the value the top level gets in every other case.
                    float p = maxLevel > 1 ? (level - 1.0f) * 100.0f / (maxLevel - 1.0f) : 100.0f;
                    // Speed and stamina each come from passing the min-level value, the max-level
                    // value and p to Interpolator.GetInterpolator, so the level rows depend only
                    // on those four fields and MaxLevel.
                    float speed = Interpolator.GetInterpolator(minLevelSpeed, maxLevelSpeed, p);
                    float stamina = Interpolator.GetInterpolator(minLevelStamina, maxLevelStamina, p);

                    DataMonsterLevel dataMonsterLevel = new DataMonsterLevel();
                    dataMonsterLevel.monster_id = MonsterId;
                    dataMonsterLevel.level = level;
                    dataMonsterLevel.speed = speed;
                    dataMonsterLevel.stamina = stamina;
                    dataMonsterLevelList.Add(dataMonsterLevel);
                }
                return dataMonsterLevelList;
            }
        }

        [XmlIgnore]
        public List<DataMonsterPassiveSkill> DataMonsterPassiveSkillList
        {
            get
            {
                List<DataMonsterPassiveSkill> dataMonsterPassiveSkillList = new List<DataMonsterPassiveSkill>();
                // Produces one row per PassiveSkill entry, in list order, including entries that
                // Create left with PassiveSkillId -1. Slot, skill id and level are copied as
                // stored.
                foreach (var skill in passiveSkillList)
                {
                    DataMonsterPassiveSkill dataMonsterPassiveSkill = new DataMonsterPassiveSkill();
                    dataMonsterPassiveSkill.monster_id = MonsterId;
                    dataMonsterPassiveSkill.slot_id = skill.SlotId;
                    dataMonsterPassiveSkill.passive_skill_id = skill.PassiveSkillId;
                    dataMonsterPassiveSkill.level = skill.Level;
                    dataMonsterPassiveSkillList.Add(dataMonsterPassiveSkill);
                }
                return dataMonsterPassiveSkillList;
            }
        }

        /// <summary>
        /// Id and code fields start at -1 or at their Invalid code until they are set.
        /// </summary>
        private int monsterId = -1;
        private RareCode rareCode = RareCode.Invalid;
        private MonsterFamilyCode monsterFamilyCode = MonsterFamilyCode.Invalid;
        private MonsterCategoryCode monsterCategoryCode = MonsterCategoryCode.Invalid;
        private MonsterTypeCode monsterTypeCode = MonsterTypeCode.Invalid;
        private AttributeTypeCode attributeTypeCode = AttributeTypeCode.INVALID;
        /// <summary>
        /// Starts at 1, so a fresh document produces a single level row with p = 100.
        /// </summary>
        private int maxLevel = 1;
        private int modelId = -1;
        private int seSetId = -1;
        private int leaderSkillId = -1;
        private int actionSkillId = -1;
        private int evolutionLineId = -1;
        private int powerUpExpId = -1;
        private MonsterPowerUpTypeCode monsterPowerUpTypeCode = MonsterPowerUpTypeCode.Invalid;
        /// <summary>
        /// Both lists start empty rather than null, so the row projections and Create can enumerate
        /// them or add to them right away.
        /// </summary>
        private List<AttributeMatch> attributeMatchList = new List<AttributeMatch>();
        private List<PassiveSkill> passiveSkillList = new List<PassiveSkill>();
        private string memo = "";

        /// <summary>
        /// The numeric stats below start at zero, and the display flag starts at
        /// MONSTER_DISPLAY_TYPE_FLAG_NONE.
        /// </summary>
        private float minLevelSpeed;
        private float minLevelStamina;
        private float maxLevelSpeed;
        private float maxLevelStamina;
        private int basePrice;
        private float staminaRecovery;
        private float speedDownLimit;
        private float speedPowerUpLimit;
        private float staminaPowerUpLimit;
        private int basePowerUpCost;
        private float baseSpeedPowerUp;
        private float baseStaminaPowerUp;
        private int basePowerUpExp;
        private int monsterDisplayTypeFlag = MONSTER_DISPLAY_TYPE_FLAG_NONE;

        /// <summary>
        /// Pairs one attribute type with how this monster matches it. Create adds one of these for
        /// each attribute type except INVALID.
        /// </summary>
        [Serializable]
        public class AttributeMatch
        {
            public AttributeTypeCode AttributeTypeCode { get; set; }
            public AttributeMatchCode AttributeMatchCode { get; set; }
        }

        /// <summary>
        /// One passive skill slot. Create fills SlotId with the slot position, PassiveSkillId with
        /// -1 and Level with 1.
        /// </summary>
        [Serializable]
        public class PassiveSkill
        {
            public int SlotId { get; set; }
            public int PassiveSkillId { get; set; }
            public int Level { get; set; }

            /// <summary>
            /// Copies from the argument into this instance, because this is passed as dst to the
            /// static overload.
            /// </summary>
            public PassiveSkill Copy(PassiveSkill passiveSkill)
            {
                return Copy(passiveSkill, this);
            }

            public static PassiveSkill Copy(PassiveSkill src, PassiveSkill dst)
            {
                // Field copying is left to Util.Copy, and its result is returned.
                return Util.Copy(src, dst);
            }
        }

        public DocMonster()
        {
        }

        /// <summary>
        /// Also serves as the key for Id, CompareTo, IsValid and ToString, and it is stamped into
        /// every row projection, so changing it changes how the document sorts, prints and exports.
        /// </summary>
        public int MonsterId
        {
            get
            {
                return this.monsterId;
            }
            set
            {
                this.monsterId = value;
                // Every setter in this class follows this pattern: store the value, then raise the
                // inherited modified flag. There is no equality check, so assigning the same value
                // still marks the document as changed.
                this.modified = true;
            }
        }

        public RareCode RareCode
        {
            get
            {
                return this.rareCode;
            }
            set
            {
                this.rareCode = value;
                this.modified = true;
            }
        }

        public MonsterFamilyCode MonsterFamilyCode
        {
            get
            {
                return this.monsterFamilyCode;
            }
            set
            {
                this.monsterFamilyCode = value;
                this.modified = true;
            }
        }

        public MonsterCategoryCode MonsterCategoryCode
        {
            get
            {
                return monsterCategoryCode;
            }
            set
            {
                this.monsterCategoryCode = value;
                this.modified = true;
            }
        }

        public MonsterTypeCode MonsterTypeCode
        {
            get
            {
                return this.monsterTypeCode;
            }
            set
            {
                this.monsterTypeCode = value;
                this.modified = true;
            }
        }

        public AttributeTypeCode AttributeTypeCode
        {
            get
            {
                return this.attributeTypeCode;
            }
            set
            {
                this.attributeTypeCode = value;
                this.modified = true;
            }
        }

        public int ModelId
        {
            get
            {
                return modelId;
            }
            set
            {
                this.modelId = value;
                this.modified = true;
            }
        }

        public int SeSetId
        {
            get
            {
                return this.seSetId;
            }
            set
            {
                this.seSetId = value;
                this.modified = true;
            }
        }

        public int LeaderSkillId
        {
            get
            {
                return this.leaderSkillId;
            }
            set
            {
                this.leaderSkillId = value;
                this.modified = true;
            }
        }

        public int ActionSkillId
        {
            get
            {
                return actionSkillId;
            }
            set
            {
                this.actionSkillId = value;
                this.modified = true;
            }
        }

        public int EvolutionLineId
        {
            get
            {
                return evolutionLineId;
            }
            set
            {
                this.evolutionLineId = value;
                this.modified = true;
            }
        }

        public int BasePrice
        {
            get
            {
                return this.basePrice;
            }
            set
            {
                this.basePrice = value;
                this.modified = true;
            }
        }

        public int PowerUpExpId
        {
            get
            {
                return this.powerUpExpId;
            }
            set
            {
                this.powerUpExpId = value;
                this.modified = true;
            }
        }

        /// <summary>
        /// Sets how many rows DataMonsterLevelList yields and the divisor of its percentage step.
        /// </summary>
        public int MaxLevel
        {
            get
            {
                return this.maxLevel;
            }
            set
            {
                this.maxLevel = value;
                this.modified = true;
            }
        }

        /// <summary>
        /// MinLevelSpeed, MaxLevelSpeed, MinLevelStamina and MaxLevelStamina are the endpoints
        /// given to the interpolator for every level row; none of them goes into DataMonster.
        /// </summary>
        public float MinLevelSpeed
        {
            get
            {
                return this.minLevelSpeed;
            }
            set
            {
                this.minLevelSpeed = value;
                this.modified = true;
            }
        }

        public float MaxLevelSpeed
        {
            get
            {
                return this.maxLevelSpeed;
            }
            set
            {
                this.maxLevelSpeed = value;
                this.modified = true;
            }
        }

        public float MinLevelStamina
        {
            get
            {
                return this.minLevelStamina;
            }
            set
            {
                this.minLevelStamina = value;
                this.modified = true;
            }
        }

        public float MaxLevelStamina
        {
            get
            {
                return this.maxLevelStamina;
            }
            set
            {
                this.maxLevelStamina = value;
                this.modified = true;
            }
        }

        public float StaminaRecovery
        {
            get
            {
                return staminaRecovery;
            }
            set
            {
                this.staminaRecovery = value;
                this.modified = true;
            }
        }

        public float SpeedDownLimit
        {
            get
            {
                return this.speedDownLimit;
            }
            set
            {
                this.speedDownLimit = value;
                this.modified = true;
            }
        }

        public MonsterPowerUpTypeCode MonsterPowerUpTypeCode
        {
            get
            {
                return this.monsterPowerUpTypeCode;
            }
            set
            {
                this.monsterPowerUpTypeCode = value;
                this.modified = true;
            }
        }

        public float SpeedPowerUpLimit
        {
            get
            {
                return this.speedPowerUpLimit;
            }
            set
            {
                this.speedPowerUpLimit = value;
                this.modified = true;
            }
        }

        public float StaminaPowerUpLimit
        {
            get
            {
                return this.staminaPowerUpLimit;
            }
            set
            {
                this.staminaPowerUpLimit = value;
                this.modified = true;
            }
        }

        public int BasePowerUpCost
        {
            get
            {
                return this.basePowerUpCost;
            }
            set
            {
                this.basePowerUpCost = value;
                this.modified = true;
            }
        }

        public float BaseSpeedPowerUp
        {
            get
            {
                return this.baseSpeedPowerUp;
            }
            set
            {
                this.baseSpeedPowerUp = value;
                this.modified = true;
            }
        }

        public float BaseStaminaPowerUp
        {
            get
            {
                return this.baseStaminaPowerUp;
            }
            set
            {
                this.baseStaminaPowerUp = value;
                this.modified = true;
            }
        }

        public int BasePowerUpExp
        {
            get
            {
                return this.basePowerUpExp;
            }
            set
            {
                this.basePowerUpExp = value;
                this.modified = true;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so adding or editing entries through it
        /// changes the document without raising the modified flag; only assigning through the
        /// setter raises it. A null assigned here is stored as it is.
        /// </summary>
        public List<AttributeMatch> AttributeMatchList
        {
            get
            {
                return this.attributeMatchList;
            }
            set
            {
                this.attributeMatchList = value;
                this.modified = true;
            }
        }

        public List<PassiveSkill> PassiveSkillList
        {
            get
            {
                return passiveSkillList;
            }
            set
            {
                this.passiveSkillList = value;
                this.modified = true;
            }
        }

        public string Memo
        {
            get
            {
                return this.memo;
            }
            set
            {
                this.memo = value;
                this.modified = true;
            }
        }

        /// <summary>
        /// Holds the MONSTER_DISPLAY_TYPE_FLAG_* bits, and the MonsterDisplayTypeFlag_* properties
        /// each read one bit from it.
        /// </summary>
        public int MonsterDisplayTypeFlag
        {
            get
            {
                return monsterDisplayTypeFlag;
            }
            set
            {
                this.monsterDisplayTypeFlag = value;
                this.modified = true;
            }
        }

        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                // Validity rests on the id alone, through Validator.isValidId; no other field
                // affects it.
                return Validator.isValidId(MonsterId);
            }
        }

        [XmlIgnore]
        public string RareCodeName
        {
            get
            {
                // The code container is fetched for the current ToolDataContainer.LanguageCode on
                // every read, so the name follows language changes. The five name properties below
                // repeat this lookup, each against its own dictionary.
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.RareCodeDictionary[RareCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public string MonsterFamilyCodeName
        {
            get
            {
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.MonsterFamilyCodeDictionary[MonsterFamilyCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public string MonsterCategoryCodeName
        {
            get
            {
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.MonsterCategoryCodeDictionary[MonsterCategoryCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public string MonsterTypeCodeName
        {
            get
            {
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.MonsterTypeCodeDictionary[MonsterTypeCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public string AttributeTypeCodeName
        {
            get
            {
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.AttributeTypeCodeDictionary[AttributeTypeCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public string MonsterPowerUpTypeCodeName
        {
            get
            {
                MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var code = codeContainer.MonsterPowerUpTypeCodeDictionary[MonsterPowerUpTypeCode];
                var codeName = code.codeName;
                return codeName;
            }
        }

        [XmlIgnore]
        public bool MonsterDisplayTypeFlag_NormalGacha
        {
            get
            {
                int flag = MonsterDisplayTypeFlag;
                // A bit test. With flag 0x9, 0x9 & 0x1 = 0x1, so this is true, while 0x9 & 0x2 =
                // 0, so PremiumGacha is false. The same test is repeated for each flag below.
                return ((flag & MONSTER_DISPLAY_TYPE_FLAG_NORMAL_GACHA) == MONSTER_DISPLAY_TYPE_FLAG_NORMAL_GACHA);
            }
        }

        [XmlIgnore]
        public bool MonsterDisplayTypeFlag_PremiumGacha
        {
            get
            {
                int flag = MonsterDisplayTypeFlag;
                return ((flag & MONSTER_DISPLAY_TYPE_FLAG_PREMIUM_GACHA) == MONSTER_DISPLAY_TYPE_FLAG_PREMIUM_GACHA);
            }
        }

        [XmlIgnore]
        public bool MonsterDisplayTypeFlag_EventGacha
        {
            get
            {
                int flag = MonsterDisplayTypeFlag;
                return ((flag & MONSTER_DISPLAY_TYPE_FLAG_EVENT_GACHA) == MONSTER_DISPLAY_TYPE_FLAG_EVENT_GACHA);
            }
        }

        [XmlIgnore]
        public bool MonsterDisplayTypeFlag_Evolution
        {
            get
            {
                int flag = MonsterDisplayTypeFlag;
                return ((flag & MONSTER_DISPLAY_TYPE_FLAG_EVOLUTION) == MONSTER_DISPLAY_TYPE_FLAG_EVOLUTION);
            }
        }

        [XmlIgnore]
        public bool MonsterDisplayTypeFlag_Reward
        {
            get
            {
                int flag = MonsterDisplayTypeFlag;
                return ((flag & MONSTER_DISPLAY_TYPE_FLAG_REWARD) == MONSTER_DISPLAY_TYPE_FLAG_REWARD);
            }
        }

        public int CompareTo(object obj)
        {
            // obj is expected to be a DocMonster. For any other type, or for null, the as-cast
            // gives null, and reading another.MonsterId then throws NullReferenceException.
            // Ordering is ascending by MonsterId.
            DocMonster another = obj as DocMonster;
            return this.MonsterId.CompareTo(another.MonsterId);
        }

        public object Clone()
        {
            // Clone fills a fresh instance, so the target starts from constructor defaults before
            // Util.Copy runs.
            DocMonster dst = new DocMonster();
            return Copy(this, dst);
        }

        public DocMonster Copy(DocMonster docMonster)
        {
            // Copies from the argument into this instance by passing this as dst.
            return Copy(docMonster, this);
        }

        public static DocMonster Copy(DocMonster src, DocMonster dst)
        {
            return Util.Copy(src, dst);
        }

        public override string ToString()
        {
            if (IsValid)
            {
                // D4 pads to at least four digits: 7 becomes 0007, while 12345 stays 12345.
                return string.Format("{0:D4}", MonsterId);
            }

            // Returned when the id fails IsValid.
            return "--------";
        }

        /// <summary>
        /// Creates a new document with the given id, marked New, with one Unmatch entry
        /// per attribute type and every passive slot empty.
        /// </summary>
        public static DocMonster Create(int monsterId)
        {
            // The plain constructor does not set DataStatusCode; only this path sets it to New.
            DocMonster doc = new DocMonster();
            doc.DataStatusCode = DataStatusCode.New;
            doc.MonsterId = monsterId;

            //属性一致
            var attributeTypeCodeValues = Enum.GetValues(typeof(AttributeTypeCode));
            // Enum.GetValues returns the values in ascending order of their underlying value, so
            // the list holds one Unmatch entry per attribute type, in that order.
            foreach (AttributeTypeCode attributeTypeCode in attributeTypeCodeValues)
            {
                // INVALID is a sentinel, not a real attribute, so it gets no match entry.
                if (attributeTypeCode == AttributeTypeCode.INVALID) continue;
                var attributeMatch = new AttributeMatch();
                attributeMatch.AttributeTypeCode = attributeTypeCode;
                attributeMatch.AttributeMatchCode = AttributeMatchCode.Unmatch;
                doc.AttributeMatchList.Add(attributeMatch);
            }

            //パッシブスキル
            for (int slotId = 0; slotId < MAX_PASSIVE_SKILL; slotId++)
            {
                // Slots 0 to MAX_PASSIVE_SKILL - 1 are added in order, so after Create the list
                // holds six entries whose SlotId equals their index.
                var passiveSkill = new PassiveSkill();
                passiveSkill.SlotId = slotId;
                passiveSkill.PassiveSkillId = -1;
                passiveSkill.Level = 1;
                doc.PassiveSkillList.Add(passiveSkill);
            }

            // Because the MonsterId setter ran, the returned document also has its modified flag
            // raised.
            return doc;
        }
    }
}
