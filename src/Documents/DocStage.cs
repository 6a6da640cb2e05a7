/*
 * Holds one stage record for the editing tool. Each field starts at a -1 sentinel, and each
 * property setter raises the inherited modified flag, so edits can be detected and later cleared
 * through ResetModified. DataStage flattens the record into a database row, turning enums into
 * ints and bools into 1 or 0. Create makes a New record, and Clone and Copy duplicate it through
 * Util.Copy. CompareTo orders by StageId alone, and the two name properties look codes up in the
 * code table for the tool's current language.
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
    /// <summary>
    /// DataStatusCode, modified and ResetModified come from DocBase. CompareTo lets a list of
    /// stages be sorted by id, and Clone gives DocStageEntity a separate stage object to hold in
    /// its copies.
    /// </summary>
    public class DocStage : DocBase,ICloneable, IComparable
    {
        /// <summary>
        /// Every id starts at -1 and every enum at the cast value -1, so a newly constructed stage
        /// reads as unset until Create or the setters fill it. Field initializers assign directly,
        /// so they do not raise modified.
        /// </summary>
        private int stageId = -1;
        private int keyStageId = -1;
        private int keyItemId = -1;
        private int entryRuleId = -1;
        private PlayTypeCode playTypeCode = (PlayTypeCode)(-1);
        private StageTypeCode stageTypeCode = (StageTypeCode)(-1);
        private bool announce = false;
        private bool oneTime = false;        
        private string memo = "";
        private int stageOrder = -1;
        private bool friend = false;
        private AttributeTypeCode attributeTypeCode = (AttributeTypeCode)(-1);
        private bool notification = false;    //遷移開始時のポップアップ通知

        // INVALID Object
        public static DocStage INVALID;
        /// <summary>
        /// Builds the shared INVALID placeholder once, when the type is first used. The second
        /// instance replaces the first, and StageId is set through the property, so INVALID starts
        /// with modified already true.
        /// </summary>
        static DocStage()
        {
            INVALID = new DocStage();
            DocStage inValid = new DocStage();
            inValid.StageId = -1;
            INVALID = inValid;
        }

        //--- 基底クラスから引き継いだメソッド ---//

        [XmlIgnore]
        public override int Id
        {
            // Lookups through the base type key stages by this value, so Id and StageId are always
            // the same number.
            get { return StageId; }
        }

        //--- これ以降はオリジナルのメソッド等 ---//

        // Properties

        /// <summary>
        /// データベース用DataStage取得
        /// </summary>
        [XmlIgnore]
        public DataStage DataStage
        {
            get
            {
                // A new row object is built on every read, so changing the returned DataStage does
                // not write back into this document.
                DataStage dataStage = new DataStage();

                dataStage.stage_id = StageId;
                dataStage.key_stage_id = KeyStageId;
                dataStage.key_item_id = KeyItemId;
                dataStage.entry_rule_id = EntryRuleId;
                // Enums go to the row as their underlying int, so a code still at its default is
                // stored as -1.
                dataStage.play_type = (int)PlayTypeCode;
                dataStage.stage_type = (int)StageTypeCode;
                // Flags become 1 for true and 0 for false. Memo is not among the values written to
                // the row.
                dataStage.announce = Announce ? 1 : 0;
                dataStage.one_time = OneTime ? 1 : 0;
                dataStage.stage_order = StageOrder;
                dataStage.friend = Friend ? 1 : 0;
                dataStage.attirbute_type = (int)attributeTypeCode;
                dataStage.notification = Notification ? 1 : 0;

                return dataStage;
            }
        }

        /// <summary>
        /// ステージID
        /// </summary>
        public int StageId
        {
            get { return stageId; }
            // Each setter raises modified even when the new value equals the old one, so assigning
            // the same id again still marks the stage as changed.
            set { stageId = value; modified = true; }
        }

        /// <summary>
        /// キーステージID
        /// </summary>
        public int KeyStageId
        {
            get { return keyStageId; }
            set { keyStageId = value; modified = true; }
        }

        /// <summary>
        /// キーアイテムID
        /// </summary>
        public int KeyItemId
        {
            get { return keyItemId; }
            set { keyItemId = value; modified = true; }
        }

        /// <summary>
        /// 入場チェックルールID
        /// </summary>
        public int EntryRuleId
        {
            get { return entryRuleId; }
            set { entryRuleId = value; modified = true; }
        }

        /// <summary>
        /// プレイタイプコード
        /// </summary>
        public PlayTypeCode PlayTypeCode
        {
            get { return playTypeCode; }
            set { playTypeCode = value; modified = true; }
        }

        /// <summary>
        /// ステージタイプコード
        /// </summary>
        public StageTypeCode StageTypeCode
        {
            get { return stageTypeCode; }
            set { stageTypeCode = value; modified = true; }
        }

        /// <summary>
        /// お知らせ
        /// </summary>
        public bool Announce
        {
            get { return announce; }
            set { announce = value; modified = true; }
        }

        /// <summary>
        /// １回クリア
        /// </summary>
        public bool OneTime
        {
            get { return oneTime; }
            set { oneTime = value; modified = true; }
        }
        
        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; modified = true; }
        }

        /// <summary>
        /// ステージ表示順
        /// </summary>
        public int StageOrder
        {
            get { return stageOrder; }
            set { stageOrder = value; modified = true; }
        }

        /// <summary>
        /// フレンド限定
        /// </summary>
        public bool Friend
        {
            get { return friend; }
            set { friend = value; modified = true; }
        }

        /// <summary>
        /// 属性限定
        /// </summary>
        public AttributeTypeCode AttributeTypeCode
        {
            get { return attributeTypeCode; }
            set { attributeTypeCode = value; modified = true; }
        }

        /// <summary>
        /// ステージ開始時の通知
        /// </summary>
        public bool Notification
        {
            get { return notification; }
            set { notification = value; modified = true; }
        }

        // Methods
        // implement IComparable

        /// <summary>
        /// ↑ Icomparable で定義が必要なメソッド ↑
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>0:同値 -:自分より大きい +:自分より小さい</returns>
        public int CompareTo(object obj)
        {
            // A null or non-DocStage argument makes the as-cast yield null, and the StageId access
            // then throws NullReferenceException. Ordering uses StageId only, so stage 3 against
            // stage 10 returns a negative value.
            DocStage docStage = obj as DocStage;

            return this.StageId.CompareTo(docStage.StageId);
        }

        /// <summary>
        /// ここから ICloneable で定義が必要な、コピー(Clone)とその実装メソッド
        /// Clone宣言と、ディープコピーした自分自身を返す
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy goes into a new instance, so anything Util.Copy does not transfer stays at
            // the constructor defaults in the clone.
            DocStage dst = new DocStage();
            return Copy(this, dst);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="docStage">コピー元</param>
        /// <returns>コピー先</returns>
        public DocStage Copy(DocStage docStage)
        {
            // Copies from the argument into this instance, overwriting its state, and returns
            // whatever the static Copy returns.
            return Copy(docStage, this);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocStage Copy(DocStage src, DocStage dst)
        {
            // All three copy paths end here, so Util.Copy alone decides how deep the copy goes.
            return Util.Copy<DocStage>(src, dst);
        }

        /// <summary>
        /// override toString method
        /// </summary>
        /// <returns>ToString string value</returns>
        public override string ToString()
        {
            // D4 pads the id to at least four digits, so 7 prints as 0007 and 12345 stays 12345.
            // An id that fails IsValid prints eight dashes instead.
            return IsValid ? String.Format("{0:D4}", StageId) : "--------";
        }

        /// <summary>
        /// Builds a record marked New. Its remaining fields keep their -1 defaults until the
        /// caller sets them.
        /// </summary>
        public static DocStage Create(int stageId, PlayTypeCode playTypeCode)
        {
            DocStage docStage = new DocStage();

            // Status is set before the id and play type. Those setters raise modified, so a
            // created stage is both New and modified from the start.
            docStage.DataStatusCode = DataStatusCode.New;

            docStage.StageId = stageId;
            docStage.PlayTypeCode = playTypeCode;

            return docStage;
        }

        /// <summary>
        /// IsValid for all
        /// データがDB存在してるか。存在していればtrue
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            // Validity depends only on StageId, as judged by Validator.isValidId. No other field
            // affects it.
            get { return Validator.isValidId(StageId); }
        }

        /// <summary>
        /// プレイタイプコード名(GUI変更など）
        /// </summary>
        [XmlIgnore]
        public string PlayTypeCodeName
        {
            get
            {
                // Reads the code table for the tool's current language on every call, so the
                // displayed name follows a language change without any change to the stage.
                DocCode<PlayTypeCode> dataPlayTypeCode = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode).PlayTypeCodeDictionary[PlayTypeCode];
                return dataPlayTypeCode.codeName;
            }
        }

        /// <summary>
        /// ステージタイプコード名(GUI変更など）
        /// </summary>
        [XmlIgnore]
        public string StageTypeCodeName
        {
            get
            {
                // Uses the same per-language lookup as PlayTypeCodeName, keyed by the stage type
                // instead of the play type.
                DocCode<StageTypeCode> dataStageTypeCode = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode).StageTypeCodeDictionary[StageTypeCode];
                return dataStageTypeCode.codeName;
            }
        }
    }
}
