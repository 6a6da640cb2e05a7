/*
 * Holds one action skill record as an editable document: an id, an effect type and target, a
 * free-form parameter string, cool-down and level settings, and a memo. Every property setter
 * stores the value and then raises the inherited modified flag, so any edit marks the record as
 * changed, even one that writes the same value back. DataActionSkill flattens the fields into a
 * new data object with the enum codes cast to int. The nested classes describe per-effect
 * parameter shapes as plain fields. Clone and both Copy overloads all route through one static
 * Copy, and Create starts a record with status New.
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
	public class DocActionSkill : DocBase, ICloneable, IComparable
	{
		//----------------------------------------------------------
		[XmlIgnore]
		override public int Id { get { return ActionSkillId; } }
		/// <summary>
		/// Builds a new data object on each read, so changes to the returned object never flow back
		/// into this document; the enum codes are stored as their int values and Memo is not
		/// carried over.
		/// </summary>
		[XmlIgnore]
		public DataActionSkill DataActionSkill
		{
			get
			{
				DataActionSkill dataActionSkill = new DataActionSkill()
				{
					action_skill_id = ActionSkillId,
					action_skill_effect_type = (int)ActionSkillEffectTypeCode,
					action_skill_effect_target = (int)ActionSkillEffectTargetCode,
					param = Param,
					cool_down_time = CoolDownTime,
					power_up_exp = PowerUpExp,
					exp_table_id = ExpTableId,
					effect_id = EffectId,
					max_level_cool_down_time_bonus = MaxLevelCoolDownTimeBonus,
					max_level = MaxLevel,
					damage_effect_id = DamageEffectId,
				};

				return dataActionSkill;
			}
		}


		//	----------------------------------------------------------
		static public DocActionSkill INVALID = new DocActionSkill();
		/// <summary>
		/// The field initializer runs before this body, so INVALID first holds a default instance
		/// and is then replaced by one whose ActionSkillId is -1; setting the id through its setter
		/// also leaves that instance marked modified.
		/// </summary>
		static DocActionSkill()
		{
			DocActionSkill doc = new DocActionSkill() { ActionSkillId = -1 };
			INVALID = doc;
		}

		//---------------------------------------------------------
		public const float MIN_COOL_DOWN_TIME = 0f;
		public const float MAX_COOL_DOWN_TIME = 9999.9f;
		/// <summary>
		/// Lower bound for PowerUpExp; together with MAX_POWER_UP_EXP the range spans 0 to
		/// 2147483647.
		/// </summary>
		public const int MIN_POWER_UP_EXP = 0;
		/// <summary>
		/// Any non-negative int is accepted as power-up exp.
		/// </summary>
		public const int MAX_POWER_UP_EXP = int.MaxValue;
		/// <summary>
		/// Fields start at sentinel values: -1 for the ids and both enum codes, an empty Param,
		/// zero cool-down, zero exp and bonus, and a MaxLevel of 1; casting -1 into an enum is
		/// allowed whether or not a member has that value.
		/// </summary>
		private int actionSkillId = -1;
		private ActionSkillEffectTypeCode actionSkillEffectTypeCode = (ActionSkillEffectTypeCode)(-1);
		private ActionSkillEffectTargetCode actionSkillEffectTargetCode = (ActionSkillEffectTargetCode)(-1);
		private string param = "";
		private float coolDownTime = 0f;
		private int powerUpExp = 0;
		private int expTableId = -1;
		private int effectId = -1;
		private float maxLevelCoolDownTimeBonus = 0;
		private int maxLevel = 1;
		private int damageEffectId = -1;

		/// <summary>
		/// Each setter writes the field and then sets modified, with no range check; for example,
		/// assigning CoolDownTime = 12000f is stored as-is even though it is above
		/// MAX_COOL_DOWN_TIME.
		/// </summary>
		public int ActionSkillId { get { return this.actionSkillId; } set { this.actionSkillId = value; this.modified = true; } }
		public ActionSkillEffectTypeCode ActionSkillEffectTypeCode { get { return this.actionSkillEffectTypeCode; } set { this.actionSkillEffectTypeCode = value; this.modified = true; } }
		public ActionSkillEffectTargetCode ActionSkillEffectTargetCode { get { return this.actionSkillEffectTargetCode; } set { this.actionSkillEffectTargetCode = value; this.modified = true; } }
		public string Param { get { return this.param; } set { this.param = value; this.modified = true; } }
		public float CoolDownTime { get { return coolDownTime; } set { this.coolDownTime = value; this.modified = true; } }
		public int PowerUpExp { get { return powerUpExp; } set { this.powerUpExp = value; this.modified = true; } }
		public int ExpTableId { get { return expTableId; } set { this.expTableId = value; this.modified = true; } }
		public int EffectId { get { return effectId; } set { this.effectId = value; this.modified = true; } }
		public float MaxLevelCoolDownTimeBonus { get { return maxLevelCoolDownTimeBonus; } set { this.maxLevelCoolDownTimeBonus = value; this.modified = true; } }
		public int MaxLevel { get { return maxLevel; } set { this.maxLevel = value; this.modified = true; } }
        public int DamageEffectId { get { return damageEffectId; } set { this.damageEffectId = value; this.modified = true; } }

        //----------------------------------------------------------
        //----------------------------------------------------------
        //----------------------------------------------------------

        public class SpeedUp
		{
			/// <summary>
			/// Plain data holders for per-effect values: public fields only, with no constructors
			/// or logic.
			/// </summary>
			public float effectDuration;
			public float speedUpRate;
			public float staminaCostUpRate;
		}

		public class SpeedDown
		{
			public float effectDuration;
			public float speedDownRate;
		}

		public class MemberStaminaRecovery
		{
			public float selfStaminaDownRate;
			public float memberStaminaRecoveryRate;
		}

		public class MemberSkillGaugeRecovery
		{
			public float skillGaugeRecoveryRate;
		}

		public class AttributeMatchUp
		{
			public float effectDuration;
			public int attributeMatchUp;
			public AttributeTypeCode attributeTypeCode;
		}

		public class AttributeMatchDown
		{
			public float effectDuration;
			public int attributeMatchDown;
			public AttributeTypeCode attributeTypeCode;
		}

		public class AttributeMatchReverse
		{
			public float effectDuration;
		}

		public class StaminaDrain
		{
			public float staminaDrainRate;
		}

		public class Shield
		{
			public float effectDuration;
			public int shieldCount;
		}

		public class SwitchBlock
		{
			public float effectDuration;
			public int switchBlockRange;
		}

		public class SkillBlock
		{
			public float effectDuration;
		}

		public class FreezeAndSwitchBlock
		{
			public float effectDuration;
		}

		public class Burst
		{
			public ActionSkillBurstEffectCode actionSkillBurstEffectCode;
			public float effectRange;
		}

		/// <summary>
		/// Dispel and AllFree declare no fields, so an instance carries nothing beyond its type.
		/// </summary>
		public class Dispel
		{
		}

		public class AllFree
		{
		}

		public class Rocket
		{
            /// <summary>
            /// Rocket keeps its own effectDuration alongside a list of RocketBoost stages, each
            /// with its own rate and duration; the list is not created here and stays null until it
            /// is assigned.
            /// </summary>
            public List<RocketBoost> rocketBoostList;
			public float effectDuration;
		}

		public class RocketBoost
		{
			public float speedUpRate;
			public float effectDuration;

		}

		public class StaminaDecrease
		{
			public float staminaDecreaseRate;
		}
		public class StaminaRecovery
		{
			public float staminaRecoveryRate;
		}
		public class SkillGaugeRecovery
		{
			public float skillGaugeRecoveryRate;
		}
		public class SkillGaugeDecrease
		{
			public float skillGaugeDecreaseRate;
		}
		public class StaminaConsumeIncrease
		{
			public float staminaConsumeIncreaseRate;
			public float effectDuration;
		}
		public class StaminaConsumeZero
		{
			public float effectDuration;
		}
		public class SkillAndSwitchBlock
		{
			public float effectDuration;
		}
		public class AttributeMatchEquality
		{
			public float effectDuration;
			public int attributeMatch;
		}
		public class RankSpeedUp
		{
			/// <summary>
			/// One rate per rank, from first to fourth, next to a single duration shared by all
			/// four.
			/// </summary>
			public float effectDuration;
			public float speedUpRate1st;
			public float speedUpRate2nd;
			public float speedUpRate3rd;
			public float speedUpRate4th;
		}
		public class RankSpeedDown
		{
			public float effectDuration;
			public float speedDownRate1st;
			public float speedDownRate2nd;
			public float speedDownRate3rd;
			public float speedDownRate4th;
		}
		public class RankStaminaDown
		{
			public float staminaDownRate1st;
			public float staminaDownRate2nd;
			public float staminaDownRate3rd;
			public float staminaDownRate4th;
		}
		public class SpeedUpAndShield
		{
			public float effectDuration;
			public float speedUpRate;
		}
		public class SpeedDownAndSkillSwitchBlock
		{
			public float effectDuration;
			public float speedDownRate;
			public ActionSkillSkillOrSwitchBlockCode actionSkillSkillOrSwitchBlockCode;
		}

		public class HiddenCourse
		{
			public float effectDuration;
		}

		public class HiddenGuidance
		{
			public float effectDuration;
		}


        //	----------------------------------------------------------
		[XmlIgnore]
		public bool IsValid
		{
			// Validity depends only on ActionSkillId; no other field is checked.
			get
			{
				return Validator.isValidId(ActionSkillId);
			}
		}

		[XmlIgnore]
		public string ActionSkillEffectTypeCodeName
		{
			get
			{
				// Looks up the display name in the code container for the tool's current language,
				// so the returned name follows ToolDataContainer.LanguageCode; the current effect
				// type code must have an entry in that dictionary.
				MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				DocCode<ActionSkillEffectTypeCode> code = codeContainer.ActionSkillEffectTypeCodeDictionary[this.ActionSkillEffectTypeCode];
				string name = code.codeName;

				return name;
			}
		}

		[XmlIgnore]
		public string ActionSkillEffectTargetCodeName
		{
			get
			{
				// Same lookup as ActionSkillEffectTypeCodeName, but against the target-code
				// dictionary.
				MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				DocCode<ActionSkillEffectTargetCode> code = codeContainer.ActionSkillEffectTargetCodeDictionary[this.ActionSkillEffectTargetCode];
				string name = code.codeName;

				return name;
			}
		}

        private string memo = "";
        public string Memo { get { return this.memo; } set { this.memo = value; this.modified = true; } }

		//-------------------------------------------------------
		public int CompareTo(object obj)
		{
			// The as cast yields null for a null or non-DocActionSkill argument, and reading
			// doc.ActionSkillId then throws NullReferenceException; otherwise records sort by id
			// in ascending order, e.g. 3 before 10.
			DocActionSkill doc = obj as DocActionSkill;

			return this.ActionSkillId.CompareTo(doc.ActionSkillId);
		}

		public object Clone()
		{
			// Fills a brand-new instance through the static Copy and returns whatever that call
			// returns.
			DocActionSkill instance = new DocActionSkill();
			return DocActionSkill.Copy(this, instance);
		}

		public DocActionSkill Copy(DocActionSkill docActionSkill)
		{
			// Copies the argument into this instance, not the other way round.
			return DocActionSkill.Copy(docActionSkill, this);
		}

		static public DocActionSkill Copy(DocActionSkill src, DocActionSkill dst)
		{
			return Util.Copy(src, dst);
		}

		override public string ToString()
		{
			// D4 pads to at least four digits, so id 7 prints as 0007 and 12345 stays 12345;
			// records failing IsValid print eight dashes.
			if (this.IsValid)
			{
				return string.Format("{0:D4}", this.ActionSkillId);
			}
			return "--------";
		}

		static public DocActionSkill Create(int actionSkillId)
		{
			// The initializer sets DataStatusCode to New and then the id, whose setter also raises
			// the modified flag.
			DocActionSkill docActionSkill = new DocActionSkill()
			{
				DataStatusCode = DataStatusCode.New,
				ActionSkillId = actionSkillId,
			};

			return docActionSkill;
		}
	}
}
