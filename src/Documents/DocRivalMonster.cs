/*
 * Describes one monster on a rival's team (the monster, its level, bonus rates, skill level and
 * dash), keyed by RivalId plus TeamMemberCode. Setters raise the inherited modified flag,
 * DataRivalMonster flattens the fields into a data row, and Clone and Copy both go through
 * Util.Copy. Several members share one RivalId, so Id alone does not single out a monster;
 * CompareTo and ToString add TeamMemberCode.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {

    /// <summary>
    /// No setter here enforces the 0 to 300 bounds on the two bonus rates, so values outside them
    /// are stored as given.
    /// </summary>
    public class DocRivalMonster : DocBase,  ICloneable, IComparable {

        /// <summary>
        /// スピード値ボーナス場率の最小値.
        /// </summary>
        public const float MIN_SPEED_BONUS_RATE = 0f;

        /// <summary>
        /// スピード値ボーナス場率の最大値.
        /// </summary>
        public const float MAX_SPEED_BONUS_RATE = 300f;

        /// <summary>
        /// スタミナ値ボーナス場率の最小値.
        /// </summary>
        public const float MIN_STAMINA_BONUS_RATE = 0f;

        /// <summary>
        /// スタミナ値ボーナス場率の最大値.
        /// </summary>
        public const float MAX_STAMINA_BONUS_RATE = 300f;

        /// <summary>
        /// 無効なデータを示す静的オブジェクト.
        /// </summary>
        public static DocRivalMonster INVALID = new DocRivalMonster();

        /// <summary>
        /// Both rates start at float's default of 0, the MIN value, while the level fields start at
        /// 1.
        /// </summary>
        private float speedBonusRate;

        private float staminaBonusRate;

        /// <summary>
        /// Sets both key parts to -1 after the field initializer has run, giving INVALID a key
        /// unlike any created through Create with a real rival ID.
        /// </summary>
        static DocRivalMonster() {
            DocRivalMonster docRivalMonster = new DocRivalMonster();
            docRivalMonster.RivalId = -1;
            docRivalMonster.TeamMemberCode = (TeamMemberCode)(-1);

            INVALID = docRivalMonster;
        }

        /// <summary>
        /// Returns RivalId, which every team member of the same rival shares.
        /// </summary>
        [XmlIgnore()]
        public override int Id {
            get {
                return RivalId;
            }
        }

        /// <summary>
        /// Builds a new row on each read; the team slot is written as the enum's int value.
        /// </summary>
        [XmlIgnore()]
        public DataRivalMonster DataRivalMonster {
            get {
                DataRivalMonster dataRivalMonster = new DataRivalMonster();

                dataRivalMonster.rival_id = RivalId;
                dataRivalMonster.team_member = (int)this.teamMemberCode;
                dataRivalMonster.monster_id = MonsterId;
                dataRivalMonster.monster_level = MonsterLevel;
                dataRivalMonster.speed_bonus_rate = SpeedBonusRate;
                dataRivalMonster.stamina_bonus_rate = StaminaBonusRate;
                dataRivalMonster.action_skill_level = ActionSkillLevel;
                dataRivalMonster.dash = Dash;

                return dataRivalMonster;
            }
        }

        public int RivalId {
            get {
                return rivalId;
            }
            set {
                rivalId = value;
                modified = true;
            }
        }

        private int rivalId = -1;

        public TeamMemberCode TeamMemberCode {
            get {
                return teamMemberCode;
            }
            set {
                teamMemberCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// -1 cast to the enum marks an unassigned team slot.
        /// </summary>
        private TeamMemberCode teamMemberCode = (TeamMemberCode)(-1);

        public int MonsterId {
            get {
                return monsterId;
            }
            set {
                monsterId = value;
                modified = true;
            }
        }

        private int monsterId = -1;

        public int MonsterLevel {
            get {
                return monsterLevel;
            }
            set {
                monsterLevel = value;
                modified = true;
            }
        }

        private int monsterLevel = 1;

        /// <summary>
        /// スピード値ボーナス倍率（％）.
        /// </summary>
        public float SpeedBonusRate {
            get {
                return speedBonusRate;
            }
            set {
                speedBonusRate = value;
                modified = true;
            }
        }

        public float StaminaBonusRate {
            get {
                return staminaBonusRate;
            }
            set {
                staminaBonusRate = value;
                modified = true;
            }
        }

        public int ActionSkillLevel {
            get {
                return actionSkillLevel;
            }
            set {
                actionSkillLevel = value;
                modified = true;
            }
        }

        private int actionSkillLevel = 1;

        public int Dash {
            get {
                return dash;
            }
            set {
                dash = value;
                modified = true;
            }
        }

        private int dash = 1;

        [XmlIgnore()]
        public bool IsValid {
            get {
                return Validator.isValidId(RivalId);
            }
        }

        /// <summary>
        /// Looks up the slot's display name in the code container for the tool's current language.
        /// </summary>
        [XmlIgnore()]
        public string TeamMemberCodeName {
            get {
                MonsterDashCodeContainer MonsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                DocCode<TeamMemberCode> docCode = MonsterDashCodeContainer.TeamMemberCodeDictionary[TeamMemberCode];
                string codeName = docCode.codeName;

                return codeName;
            }
        }

        /// <summary>
        /// Sorts by rival first and then by team slot, so a rival's members group together in slot
        /// order; obj must be a DocRivalMonster.
        /// </summary>
        public int CompareTo(object obj) {
            DocRivalMonster docRivalMonster = obj as DocRivalMonster;
            int compareValue = RivalId.CompareTo(docRivalMonster.RivalId);
            if (compareValue == 0) {
                compareValue = TeamMemberCode.CompareTo(docRivalMonster.TeamMemberCode);
            }

            return compareValue;
        }

        public object Clone() {
            DocRivalMonster clone = new DocRivalMonster();
            return Copy(this, clone);
        }

        /// <summary>
        /// Copies the argument into this instance, the reverse direction of Clone.
        /// </summary>
        public DocRivalMonster Copy(DocRivalMonster docRivalMonster) {
            return Copy(docRivalMonster, this);
        }

        public static DocRivalMonster Copy(DocRivalMonster src, DocRivalMonster dst) {
            return Util.Copy<DocRivalMonster>(src, dst);
        }

        /// <summary>
        /// Formats the enum with its default ToString, e.g. RivalId 7 gives "0007-" followed by the
        /// slot's name.
        /// </summary>
        public override string ToString() {
            if (IsValid) {
                return string.Format("{0:D4}-{1}", RivalId, TeamMemberCode);

            } else {
                return "--------";
            }
            
        }

        /// <summary>
        /// Both key parts go through their setters, so the new record is New and also flagged as
        /// modified.
        /// </summary>
        public static DocRivalMonster Create(int rivalId, TeamMemberCode teamMemberCode) {
            DocRivalMonster newDocRivalMonster = new DocRivalMonster();

            newDocRivalMonster.DataStatusCode = DataStatusCode.New;
            newDocRivalMonster.RivalId = rivalId;
            newDocRivalMonster.TeamMemberCode = teamMemberCode;

            return newDocRivalMonster;
        }

    }
}
