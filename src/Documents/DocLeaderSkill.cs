/*
 * Holds one editable leader skill record: an id, an effect type code, an effect target code, a
 * free-form parameter string and a memo. Every setter also raises the inherited modified flag.
 * DataLeaderSkill flattens the record into a data object for output, and the two CodeName
 * properties look up display names in the code container for the current tool language. Clone and
 * both Copy overloads all end in the one static Copy. The nested classes only hold public fields
 * and have no logic.
 */
using System;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Codes;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>リーダースキルドキュメント</summary>
	public class DocLeaderSkill : DocBase, ICloneable, IComparable
	{
		//--------------------------------------------------------------------------------
		// フィールド
		//--------------------------------------------------------------------------------
		private int leaderSkillId = -1;
		/// <summary>
		/// Both codes start at INVALID, so a new document has no effect type or target until a
		/// setter is called.
		/// </summary>
		private LeaderSkillEffectTypeCode leaderSkillEffectTypeCode = LeaderSkillEffectTypeCode.INVALID;
		private LeaderSkillEffectTargetCode leaderSkillEffectTargetCode = LeaderSkillEffectTargetCode.INVALID;
		/// <summary>
		/// Param and memo start empty rather than null; only param goes into DataLeaderSkill, while
		/// memo stays with the document.
		/// </summary>
		private string param = "";
		private string memo = "";

		//--------------------------------------------------------------------------------
		// 無効値
		//--------------------------------------------------------------------------------
		public static DocLeaderSkill INVALID;
		/// <summary>
		/// The shared placeholder ends up with LeaderSkillId -1; because the id goes through the
		/// property setter, its modified flag is set as well.
		/// </summary>
		static DocLeaderSkill() {
			INVALID = new DocLeaderSkill();
			INVALID = new DocLeaderSkill() {
				LeaderSkillId = -1
			};
		}

		//--------------------------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override int Id {
			// The inherited identifier is the leader skill id, so code keyed by Id sees the same
			// value as LeaderSkillId.
			get {
				return LeaderSkillId;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public DataLeaderSkill DataLeaderSkill {
			get {
				// A new data object is built on every read, so edits to it never flow back. Memo
				// has no slot in it, and the two codes are written as their integer values.
				DataLeaderSkill dataLeaderSkill = new DataLeaderSkill {
					leader_skill_id				= LeaderSkillId,
					leader_skill_effect_type	= (int)LeaderSkillEffectTypeCode,
					leader_skill_effect_target	= (int)LeaderSkillEffectTargetCode,
					param						= Param
				};
				return dataLeaderSkill;
			}
		}

		/// <summary>
		/// Each setter assigns and then sets modified, even when the new value equals the old one.
		/// </summary>
		public int LeaderSkillId {
			get { return leaderSkillId; }
			set { leaderSkillId = value; modified = true; }
		}

		public LeaderSkillEffectTypeCode LeaderSkillEffectTypeCode {
			get { return leaderSkillEffectTypeCode; }
			set { leaderSkillEffectTypeCode = value; modified = true; }
		}

		public LeaderSkillEffectTargetCode LeaderSkillEffectTargetCode {
			get { return leaderSkillEffectTargetCode; }
			set { leaderSkillEffectTargetCode = value; modified = true; }
		}

		public string Param {
			get { return param; }
			set { param = value; modified = true; }
		}

		public string Memo {
			get{ return memo; }
			set { memo = value; modified = true; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool IsValid {
			get {
				// Validity depends on the id alone; the codes and strings are not checked.
				return Validator.isValidId(LeaderSkillId);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string LeaderSkillEffectTypeCodeName {
			get {
				// The name comes from the container for the tool's current language, so the same
				// document can show different text after that language changes.
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				// The current code must have an entry in the dictionary, including INVALID on a
				// fresh document.
				DocCode<LeaderSkillEffectTypeCode> leaderSkillEffectTypeCodeDocCode = monsterDashCodeContainer.LeaderSkillEffectTypeCodeDictionary[LeaderSkillEffectTypeCode];
				String codeName = leaderSkillEffectTypeCodeDocCode.codeName;
				return codeName;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string LeaderSkillEffectTargetCodeName {
			get {
				MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer( ToolDataContainer.LanguageCode );
				// Same lookup as the effect type name, so the target code must also have an entry
				// for the current language.
				DocCode<LeaderSkillEffectTargetCode> leaderSkillEffectTargetCodeDocCode = monsterDashCodeContainer.LeaderSkillEffectTargetCodeDictionary[LeaderSkillEffectTargetCode];
				String codeName = leaderSkillEffectTargetCodeDocCode.codeName;
				return codeName;
			}
		}

		//--------------------------------------------------------------------------------
		// 比較と複製
		//--------------------------------------------------------------------------------
		public int CompareTo( object obj ) {
			// obj must be a DocLeaderSkill; any other type or null becomes null here, and the next
			// line then throws. Ordering is by id alone, e.g. 3 sorts before 12.
			DocLeaderSkill docLeaderSkill = obj as DocLeaderSkill;
			return LeaderSkillId.CompareTo( docLeaderSkill.LeaderSkillId );
		}

		public object Clone() {
			// Clone starts from a fresh default document and lets the static Copy fill it from
			// this one.
			DocLeaderSkill docLeaderSkill = new DocLeaderSkill();
			return Copy( this, docLeaderSkill );
		}

		public DocLeaderSkill Copy( DocLeaderSkill docLeaderSkill ) {
			// The argument is the source and this instance is the target, which is also what gets
			// returned.
			return Copy( docLeaderSkill, this );
		}

		static public DocLeaderSkill Copy( DocLeaderSkill src, DocLeaderSkill dst ) {
			return Util.Copy( src, dst );
		}

		public override string ToString() {
			// Invalid ids print as dashes. Valid ids are padded to at least four digits, e.g. 7
			// becomes 0007 while 12345 stays as is.
			if( IsValid == false ) {
				return "--------";
			}
			return string.Format( "{0:D4}", LeaderSkillId );
		}

		/// <summary>
		/// This class and the nested classes after it carry only public fields; unset fields keep
		/// their defaults, so the list fields start null.
		/// </summary>
		public class StaminaRecoveryUp {
			public float staminaRecoveryUpRate;
		}
		
		public class SkillGaugeRecoveryUp {
			public float skillGaugeRecoveryUpRate;
		}
		
		public class GutsUp {
			public float gutsUpRate;
		}
		
		public class AttributeMatchUp {
			public Int32 attributeMatchUp;
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		
		public class SkillEffectUp {
			public float skillEffectTimeBonusRate;
			public float skillEffectUpBonusRate;
		}
		
		public class PowerUp {
			public float powerUpRate;
		}
		
		public class AntiSpeedDown {
			public float antiSpeedDownRate;
		}
		
		public class BatonSuccess {
			public float niceTouchEffectUpRate;
			public float niceTouchSuccessRangeUpRate;
		}
		
		public class RecoveryUp {
			public float recoveryUpRate;
		}
		
		public class SpeedUp {
			public float speedUpRate;
		}
		
		public class StaminaCostDown {
			public float staminaCostDownRate;
			public List<AttributeTypeCode> attributeTypeCodeList;
		}
		
		public class DropRateUp {
			public float dropRateUpRate;
		}
		
		public class ExpUp {
			public float expUpRate;
		}
		
		public class GoldUp {
			public float goldUp;
		}
		
		public class HonorPointUp {
			public float honorPointUpRate;
		}
		
		public class Teamwork {
			public float teamworkSpeedUpRate;
		}
		
		/// <summary>
		/// A new document gets DataStatusCode.New and the caller's id; all other fields keep their
		/// declared defaults.
		/// </summary>
		public static DocLeaderSkill Create( int leaderSkillId ) {
			DocLeaderSkill docLeaderSkill = new DocLeaderSkill() {
				DataStatusCode		= DataStatusCode.New,
				LeaderSkillId		= leaderSkillId,
			};
			return docLeaderSkill;
		}
	}
}
