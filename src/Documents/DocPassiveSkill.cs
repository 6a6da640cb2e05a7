/*
 * Represents one passive skill as an editable document: its id, effect type code, a free-form
 * parameter string and a memo. Every property setter raises the inherited modified flag, and
 * DataPassiveSkill turns the current values into a new data object. Ordering, display and INVALID
 * all key on PassiveSkillId, and the entity class reuses INVALID as its placeholder skill.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {
	public class DocPassiveSkill : DocBase, ICloneable, IComparable {
		public static DocPassiveSkill INVALID;

		/// <summary>
		/// Plain holders with public fields and no behavior; the empty ones, such as AntiNotSwitch,
		/// carry no values.
		/// </summary>
		public class StaminaRecovery {
			public float staminaRecoveryRate;
		}
		public class PowerUp {
			public int powerUp;
		}
		public class DashUp {
			public int dashUp;
		}
		public class GutsUp {
			public int gutsUp;
			public PassiveSkillEffectRangeCode passiveSkillEffectRangeCode;
		}
		public class QuickBraking {
			public int calm;
		}
		public class SkillGaugeRecovery {
			public int skillGaugeRecovery;
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		public class AntiNotSwitch {
		}
		public class AntiNotUseSkill {
		}
		public class AntiSpeedDown {
			public float antiSpeedDownRate;
		}
		public class AntiAttributeMatchDown {
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		public class AntiStaminaDown {
			public float antiStaminaDownRate;
		}
		public class AntiStaminaDownFloor {
			public float antiStaminaDownFloorRate;
		}
		public class AntiShield {
		}
		public class AntiSlipFloor {
			public float antiSlipFloorRate;
		}
		public class AntiDamageFloor {
			public float damageFlooorRate;
		}
		public class SpeedUp {
			public float speedUpRate;
			public List<AttributeTypeCode> attributeTypeCodeList;
			public PassiveSkillEffectRangeCode passiveSkillEffectRangeCode;
		}
		public class StaminaCostDown {
			public float staminaCostDownRate;
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		public class AntiSpeedDownAtLowStamina {
			public int speedDownReduce;
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		public class ExpUp {
			public float expUpRate;
		}
		public class GoldUp {
			public float goldUpRate;
		}
		public class HonorPointUp {
			public float honorPointUpRate;
		}
		public class RewardBoxDropRateUp {
			public float rewardBoxDropRateUpRate;
		}
		public class StartDashUp {
			public float startDashEffectUpRate;
			public float startDashEffectRangeUpRate;
		}

		/// <summary>
		/// The id and effect code both default to -1, the id INVALID is given; because -1 is cast
		/// in, the effect code need not match a named enum member.
		/// </summary>
		private int passiveSkillId = -1;
		private PassiveSkillEffectTypeCode passiveSkillEffectTypeCode = ( PassiveSkillEffectTypeCode ) ( -1 );
		/// <summary>
		/// Param and memo start as empty strings rather than null.
		/// </summary>
		private string param = "";
		private string memo = "";

		/// <summary>
		/// INVALID ends up as an instance whose id is set through the property, so its modified
		/// flag is already true.
		/// </summary>
		static DocPassiveSkill() {
			INVALID = new DocPassiveSkill();
			DocPassiveSkill docPassiveSkill = new DocPassiveSkill {
				PassiveSkillId = -1,
			};
			INVALID = docPassiveSkill;
		}

		[XmlIgnore]
		public override int Id {
			get { return PassiveSkillId; }
		}
		/// <summary>
		/// Builds a new data object on every read and casts the effect code to int. Memo is not
		/// carried over, so it exists only on the document side.
		/// </summary>
		[XmlIgnore]
		public DataPassiveSkill DataPassiveSkill {
			get {
				DataPassiveSkill dataPassiveSkill = new DataPassiveSkill {
					passive_skill_id = PassiveSkillId,
					passive_skill_effect_type = ( int ) PassiveSkillEffectTypeCode,
					param = Param
				};
				return dataPassiveSkill;
			}
		}
		/// <summary>
		/// Each setter raises modified even when the value is unchanged, so Create and the INVALID
		/// setup already leave the document marked as changed.
		/// </summary>
		public int PassiveSkillId {
			get { return passiveSkillId; }
			set {
				passiveSkillId = value;
				modified = true;
			}
		}
		public PassiveSkillEffectTypeCode PassiveSkillEffectTypeCode {
			get { return passiveSkillEffectTypeCode; }
			set {
				passiveSkillEffectTypeCode = value;
				modified = true;
			}
		}
		public string Param {
			get { return param; }
			set {
				param = value;
				modified = true;
			}
		}
		public string Memo {
			get { return memo; }
			set {
				memo = value;
				modified = true;
			}
		}
		[XmlIgnore]
		public bool IsValid {
			get { return Validator.isValidId( PassiveSkillId ); }
		}
		/// <summary>
		/// Looks the name up on every read, using ToolDataContainer.LanguageCode as it is at that
		/// moment, so the result follows the current tool language.
		/// </summary>
		[XmlIgnore]
		public string PassiveSkillEffectTypeCodeName {
			get {
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				Sdk.Codes.DocCode<PassiveSkillEffectTypeCode> docCode = monsterDashCodeContainer.PassiveSkillEffectTypeCodeDictionary[ PassiveSkillEffectTypeCode ];
				string codeName = docCode.codeName;
				return codeName;
			}
		}

		/// <summary>
		/// Orders by PassiveSkillId alone. If obj is null or not a DocPassiveSkill, the as cast
		/// yields null and reading its id throws NullReferenceException.
		/// </summary>
		public int CompareTo( object obj ) {
			DocPassiveSkill other = obj as DocPassiveSkill;
			return PassiveSkillId.CompareTo( other.PassiveSkillId );
		}

		public object Clone() {
			DocPassiveSkill clone = new DocPassiveSkill();
			return DocPassiveSkill.Copy( this, clone );
		}
		/// <summary>
		/// Copies from the argument into this instance, the reverse direction of Clone, and returns
		/// this.
		/// </summary>
		public DocPassiveSkill Copy( DocPassiveSkill docPassiveSkill ) {
			return DocPassiveSkill.Copy( docPassiveSkill, this );
		}
		public static DocPassiveSkill Copy( DocPassiveSkill src, DocPassiveSkill dst ) {
			return Util.Copy( src, dst );
		}
		/// <summary>
		/// D4 pads the id to at least four digits: 7 becomes "0007", while 12345 stays "12345".
		/// </summary>
		public override string ToString() {
			if ( IsValid ) {
				return string.Format("{0:D4}", PassiveSkillId );
			} else {
				return "--------";
			}
		}

		/// <summary>
		/// Sets the status to New and assigns the id through its property, so the document also
		/// starts out modified.
		/// </summary>
		public static DocPassiveSkill Create(int passiveSkillId) {
			DocPassiveSkill passiveSkill = new DocPassiveSkill {
				DataStatusCode = DataStatusCode.New,
				PassiveSkillId = passiveSkillId,
			};
			return passiveSkill;
		}
	}
}
