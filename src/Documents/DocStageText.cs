/*
 * Holds one stage's name and description for one language, keeping the stage id and name in
 * members inherited from DocBaseText. DataStageText turns it into a database row, Create makes a
 * New text for a given stage and language, and CompareTo orders by stage id and then by language.
 * DocStageEntity keeps one of these per language and copies them through Clone and Util.Copy.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocStageText : DocBaseText, ICloneable, IComparable
    {
        // INVALID Object
        public static DocStageText INVALID;
        /// <summary>
        /// INVALID gets stage id -1 and a language cast from -1.
        /// </summary>
        static DocStageText()
        {
            INVALID = new DocStageText();
            DocStageText inValid = new DocStageText();
            inValid.StageId = -1;
            inValid.LanguageCode = (LanguageCode)(-1);
            INVALID = inValid;
        }

        //--- 基底クラスから引き継いだメソッド ---//

        [XmlIgnore]
        public override int Id
        {
            get { return StageId; }
        }

        //--- これ以降はオリジナルのメソッド等 ---//

        // Properties

        /// <summary>
        /// データベース用DataStageText取得
        /// </summary>
        [XmlIgnore]
        public DataStageText DataStageText
        {
            get
            {
                DataStageText dataStageText = new DataStageText();

                dataStageText.stage_id = StageId;
                // The language goes to the row as its underlying int value.
                dataStageText.language = (int)LanguageCode;
                dataStageText.stage_name = StageName;
                dataStageText.description = Description;

                return dataStageText;
            }
        }

        /// <summary>
        /// ステージID
        /// </summary>
        public int StageId
        {
            // Backed by the inherited _Id, so Id and StageId always hold the same value. Unlike
            // the setters in DocStage, this setter does not itself raise modified.
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// ステージ名
        /// </summary>
        public string StageName
        {
            // Backed by the inherited Name, so StageName and Name are the same value.
            get { return Name; }
            set { Name = value; }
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
            DocStageText docStageText = obj as DocStageText;

            int ret = this.StageId.CompareTo(docStageText.StageId);
            if (ret == 0)
            {
                // For the same stage, texts are ordered by the language enum's underlying value.
                // Name and description play no part, so two texts that differ only in name compare
                // as 0.
                ret = this.LanguageCode.CompareTo(docStageText.LanguageCode);
            }
            return ret;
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
            DocStageText dst = new DocStageText();
            return Copy(this, dst);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="docStageText">コピー元</param>
        /// <returns>コピー先</returns>
        public DocStageText Copy(DocStageText docStageText)
        {
            // Copies the argument into this instance and returns what the static Copy returns.
            return Copy(docStageText, this);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocStageText Copy(DocStageText src, DocStageText dst)
        {
            return Util.Copy<DocStageText>(src, dst);
        }

        /// <summary>
        /// override toString method
        /// </summary>
        /// <returns>ToString string value</returns>
        public override string ToString()
        {
            // Unlike the entity's format, this one puts spaces around the colon, so stage 42 named
            // Forest prints 0042 : Forest.
            return IsValid ? String.Format("{0:D4} : {1}", StageId, StageName) : "--------";
        }

        public static DocStageText Create(int stageId, LanguageCode languageCode)
        {
            DocStageText docStageText = new DocStageText();

            // New texts start as New, matching the stage created beside them.
            docStageText.DataStatusCode = DataStatusCode.New;

            // These setters run after the status is set, and neither one changes it.
            docStageText.StageId = stageId;
            docStageText.LanguageCode = languageCode;

            return docStageText;
        }

        /// <summary>
        /// IsValid for all
        /// データがDB存在してるか。存在していればtrue
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            // Validity depends on StageId alone; the language is not checked.
            get { return Validator.isValidId(StageId); }
        }
    }
}
