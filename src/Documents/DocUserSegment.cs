/*
 * Holds one user segment: bounds on total logins, elapsed days, player level and player sub rank,
 * plus a platform and a memo. Every int bound starts at INVALID_SEGMENT_VALUE and every enum at
 * the cast of -1. IsValidSegmentValue reports whether an int bound holds a usable value. Setters
 * raise the inherited modified flag, DataUserSegment flattens the record into a row, and Create
 * gives a New segment. Clone and Copy go through Util.Copy, and CompareTo orders by UserSegmentId
 * alone.
 */
using System;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocUserSegment : DocBase, ICloneable, IComparable
    {
        // 規定値
        public const int INVALID_SEGMENT_VALUE = -1;

        /// <summary>
        /// Field initializers assign directly, so a new instance does not start out marked as
        /// modified.
        /// </summary>
        private int userSegmentId = -1;
        private int minTotalLoginCount = INVALID_SEGMENT_VALUE;
        private int maxTotalLoginCount = INVALID_SEGMENT_VALUE;
        private int minElapseDays = INVALID_SEGMENT_VALUE;
        private int maxElapseDays = INVALID_SEGMENT_VALUE;
        private int minPlayerLevel = INVALID_SEGMENT_VALUE;
        private int maxPlayerLevel = INVALID_SEGMENT_VALUE;
        private PlayerSubRankCode minPlayerSubRank = (PlayerSubRankCode)(-1);
        private PlayerSubRankCode maxPlayerSubRank = (PlayerSubRankCode)(-1);
        private PlatformCode platformCode = (PlatformCode)(-1);
        private string memo = "";

        // INVALID Object
        public static DocUserSegment INVALID;
        /// <summary>
        /// INVALID is built with its id set through the property, so it starts with modified
        /// already true.
        /// </summary>
        static DocUserSegment()
        {
            INVALID = new DocUserSegment();
            DocUserSegment inValid = new DocUserSegment();
            inValid.UserSegmentId = -1;
            INVALID = inValid;
        }

        //--- 基底クラスから引き継いだメソッド ---//

        [XmlIgnore]
        public override int Id
        {
            // Lookups through the base type key segments by UserSegmentId.
            get { return UserSegmentId; }
        }

        //--- これ以降はオリジナルのメソッド等 ---//

        // Properties

        /// <summary>
        /// データベース用DataUserSegment取得
        /// </summary>
        [XmlIgnore]
        public DataUserSegment DataUserSegment
        {
            get
            {
                DataUserSegment dataUserSegment = new DataUserSegment();

                // A new row is built on every read. Enum bounds go out as ints, so an unset sub
                // rank or platform becomes -1, and Memo is not among the values written.
                dataUserSegment.user_segment_id = UserSegmentId;
                dataUserSegment.min_total_login_count = MinTotalLoginCount;
                dataUserSegment.max_total_login_count = MaxTotalLoginCount;
                dataUserSegment.min_elapse_days = MinElapseDays;
                dataUserSegment.max_elapse_days = MaxElapseDays;
                dataUserSegment.min_player_level = MinPlayerLevel;
                dataUserSegment.max_player_level = MaxPlayerLevel;
                dataUserSegment.min_player_sub_rank = (int)MinPlayerSubRank;
                dataUserSegment.max_player_sub_rank = (int)MaxPlayerSubRank;
                dataUserSegment.platform = (int)PlatformCode;

                return dataUserSegment;
            }
        }

        /// <summary>
        /// ユーザーセグメントID
        /// </summary>
        public int UserSegmentId
        {
            get { return userSegmentId; }
            // Each setter raises modified even when the value is unchanged.
            set { userSegmentId = value; modified = true; }
        }

        /// <summary>
        /// 最小の通算ログイン回数
        /// </summary>
        public int MinTotalLoginCount
        {
            get { return minTotalLoginCount; }
            // Each bound is stored exactly as given. No setter compares a minimum with its
            // maximum.
            set { minTotalLoginCount = value; modified = true; }
        }

        /// <summary>
        /// 最大の累計ログイン回数
        /// </summary>
        public int MaxTotalLoginCount
        {
            get { return maxTotalLoginCount; }
            set { maxTotalLoginCount = value; modified = true; }
        }

        /// <summary>
        /// 最小の経過日数
        /// </summary>
        public int MinElapseDays
        {
            get { return minElapseDays; }
            set { minElapseDays = value; modified = true; }
        }

        /// <summary>
        /// 最大の経過日数
        /// </summary>
        public int MaxElapseDays
        {
            get { return maxElapseDays; }
            set { maxElapseDays = value; modified = true; }
        }

        /// <summary>
        /// 最小のプレイヤーレベル
        /// </summary>
        public int MinPlayerLevel
        {
            get { return minPlayerLevel; }
            set { minPlayerLevel = value; modified = true; }
        }

        /// <summary>
        /// 最大のプレイヤーレベル
        /// </summary>
        public int MaxPlayerLevel
        {
            get { return maxPlayerLevel; }
            set { maxPlayerLevel = value; modified = true; }
        }

        /// <summary>
        /// 最小のプレイヤー称号レベル
        /// </summary>
        public PlayerSubRankCode MinPlayerSubRank
        {
            get { return minPlayerSubRank; }
            set { minPlayerSubRank = value; modified = true; }
        }

        /// <summary>
        /// 最大のプレイヤー称号レベル
        /// </summary>
        public PlayerSubRankCode MaxPlayerSubRank
        {
            get { return maxPlayerSubRank; }
            set { maxPlayerSubRank = value; modified = true; }
        }

        /// <summary>
        /// プラットホーム
        /// </summary>
        public PlatformCode PlatformCode
        {
            get { return platformCode; }
            set { platformCode = value; modified = true; }
        }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; modified = true; }
        }

        // Methods
        // implement IComparable

        /// <summary>
        /// IsValid for all
        /// データがDB存在してるか。存在していればtrue
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            // Validity depends on UserSegmentId alone, as judged by Validator.isValidId.
            get { return Validator.isValidId(UserSegmentId); }
        }

        /// <summary>
        /// プラットホームコード名(GUI変更など）
        /// </summary>
        [XmlIgnore]
        public string PlatformCodeName
        {
            get
            {
                // Reads the shared CodeContainer for the tool's current language on every call, so
                // the name follows a language change.
                DocCode<PlatformCode> dataPlatformCode = CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode).PlatformCodeDictionary[PlatformCode];
                return dataPlatformCode.codeName;
            }
        }

        /// <summary>
        /// 値がユーザーセグメントで使えるものかどうか
        /// </summary>
        /// <param name="value"></param>
        /// <returns>true:使える false:使えない</returns>
        public static bool IsValidSegmentValue(int value)
        {
            // Zero counts as usable, so a bound of 0 returns true, 5 returns true and the -1
            // sentinel returns false.
            return 0 <= value;
        }

        /// <summary>
        /// ↑ Icomparable で定義が必要なメソッド ↑
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>0:同値 -:自分より大きい +:自分より小さい</returns>
        public int CompareTo(object obj)
        {
            // A null or non-DocUserSegment argument makes the as-cast yield null, and the id
            // access then throws NullReferenceException.
            DocUserSegment docUserSegment = obj as DocUserSegment;

            return this.UserSegmentId.CompareTo(docUserSegment.UserSegmentId);
        }

        /// <summary>
        /// ここから ICloneable で定義が必要な、コピー(Clone)とその実装メソッド
        /// Clone宣言と、ディープコピーした自分自身を返す
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy goes into a new instance, so anything Util.Copy does not transfer keeps its
            // constructor default.
            DocUserSegment dst = new DocUserSegment();
            return Copy(this, dst);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="docUserSegment">コピー元</param>
        /// <returns>コピー先</returns>
        public DocUserSegment Copy(DocUserSegment docUserSegment)
        {
            // Overwrites this instance with the argument's state and returns what the static Copy
            // returns.
            return Copy(docUserSegment, this);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocUserSegment Copy(DocUserSegment src, DocUserSegment dst)
        {
            // All copy paths end here, so Util.Copy decides how deep the copy goes.
            return Util.Copy<DocUserSegment>(src, dst);
        }

        /// <summary>
        /// override toString method
        /// </summary>
        /// <returns>ToString string value</returns>
        public override string ToString()
        {
            // An id of 3 prints as 0003. An id that fails IsValid prints eight dashes.
            return IsValid ? String.Format("{0:D4}", UserSegmentId) : "--------";
        }

        /// <summary>
        /// Only the id and the New status are set; every range stays at the -1 sentinel.
        /// </summary>
        public static DocUserSegment Create(int userSegmentId)
        {
            DocUserSegment docUserSegment = new DocUserSegment();

            // Status is set first, and the id setter that follows raises modified, so a created
            // segment is both New and modified.
            docUserSegment.DataStatusCode = DataStatusCode.New;

            docUserSegment.UserSegmentId = userSegmentId;

            return docUserSegment;
        }
    }
}
