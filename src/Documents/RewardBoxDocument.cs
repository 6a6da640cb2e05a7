/// <summary>
/// 報酬抽選ボックスドキュメント
/// </summary>
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// Describes one reward draw box: its ID, a type code, and a list of slots, each giving a
    /// reward ID and a selection rate. It converts these to DataRewardBox and DataRewardBoxPiece
    /// rows. Setters raise modified the same way DocRace's do.
    /// </summary>
    public class DocRewardBox : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel box with RewardBoxId -1. DocRewardBoxEntity.INVALID holds this same instance
        /// rather than a copy.
        /// </summary>
        public static DocRewardBox INVALID;

        static DocRewardBox()
        {
            INVALID = new DocRewardBox();

            DocRewardBox invalid = new DocRewardBox()
            {
                RewardBoxId = -1
            };

            INVALID = invalid;
        }

        #region 報酬抽選ボックスパーツ定義

        /// <summary>
        /// One slot of the box. SlotId, RewardId and Rate are copied unchanged into a
        /// DataRewardBoxPiece row.
        /// </summary>
        [Serializable]
        public class RewardBoxPiece
        {
            public int SlotId { get; set; }         // ピース番号
            public int RewardId { get; set; }       // 報酬
            public float Rate { get; set; }         // 選択確率
        }

        #endregion 報酬抽選ボックスパーツ定義

        private int rewardBoxId = -1;                      // 報酬ID
        /// <summary>
        /// Starts as -1 cast to the enum, and RewardBoxTypeCodeName must then find that value in
        /// the code dictionary.
        /// </summary>
        private RewardBoxTypeCode rewardBoxTypeCode = (RewardBoxTypeCode)(-1);      // 報酬種別コード
        private List<RewardBoxPiece> rewardBoxPieceList = new List<RewardBoxPiece>();    // 報酬抽選ボックスパーツ定義リスト
        private string memo = "";                       // メモ

        /// <summary>
        /// コンストラク
        /// </summary>
        public DocRewardBox()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        /// <returns>ID</returns>
        [XmlIgnore()]
        public override int Id
        {
            // Maps the base-class ID to RewardBoxId.
            get { return RewardBoxId; }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベース報酬抽選ボックス</returns>
        [XmlIgnore()]
        public DataRewardBox DataRewardBox
        {
            get
            {
                // Builds a new row on every read, writing the type code as its int value.
                DataRewardBox dataRewardBox = new DataRewardBox()
                {
                    reward_box_id = RewardBoxId,
                    reward_box_type = (int)RewardBoxTypeCode
                };

                return dataRewardBox;
            }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベース報酬抽選ボックスパーツ定義リスト</returns>
        [XmlIgnore()]
        public List<DataRewardBoxPiece> DataRewardBoxPieceList
        {
            get
            {
                List<DataRewardBoxPiece> dataRewardBoxPieceList = new List<DataRewardBoxPiece>();

                // Each slot becomes one row carrying this box's RewardBoxId. A box with ID 10 and
                // three slots yields three rows, all with reward_box_id 10, in list order.
                foreach (RewardBoxPiece rewardBoxPiece in this.rewardBoxPieceList)
                {
                    DataRewardBoxPiece dataRewardBoxPiece = new DataRewardBoxPiece()
                    {
                        reward_box_id = RewardBoxId,
                        slot_id = rewardBoxPiece.SlotId,
                        reward_id = rewardBoxPiece.RewardId,
                        rate = rewardBoxPiece.Rate
                    };

                    dataRewardBoxPieceList.Add(dataRewardBoxPiece);
                }
                return dataRewardBoxPieceList;
            }
        }

        /// <summary>
        /// 報酬ID
        /// </summary>
        public int RewardBoxId
        {
            get
            {
                return rewardBoxId;
            }
            set
            {
                rewardBoxId = value;
                modified = true;
            }
        }

        /// <summary>
        /// 報酬抽選ボックスコード
        /// </summary>
        public RewardBoxTypeCode RewardBoxTypeCode
        {
            get
            {
                return rewardBoxTypeCode;
            }
            set
            {
                rewardBoxTypeCode = value;
                modified = true;
            }
        }

        /// <summary>
        /// 報酬抽選ボックスパーツ定義リスト
        /// </summary>
        public List<RewardBoxPiece> RewardBoxPieceList
        {
            get
            {
                return rewardBoxPieceList;
            }
            // Replacing the list raises modified, but adding or editing slots through the getter
            // does not.
            set
            {
                rewardBoxPieceList = value;
                modified = true;
            }
        }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get
            {
                return memo;
            }
            set
            {
                memo = value;
                modified = true;
            }
        }

        [XmlIgnore()]
        public bool IsValid
        {
            get
            {
                // Validity depends only on RewardBoxId passing Validator.isValidId.
                return Validator.isValidId(RewardBoxId);
            }
        }

        /// <summary>
        /// 報酬抽選ボックスコード
        /// </summary>
        [XmlIgnore()]
        public string RewardBoxTypeCodeName
        {
            get
            {
                // Looks up the code container for the tool's current language, so the returned
                // name follows whatever LanguageCode ToolDataContainer holds at call time.
                MonsterDashCodeContainer mdcc = MonsterDashCodeContainer.GetCodeContainer(Gallerex.Sdk.ToolDataContainer.LanguageCode);

                // The indexer needs an entry for the current RewardBoxTypeCode. A new box still
                // holding its -1 default relies on that key being present.
                DocCode<RewardBoxTypeCode> docCode = mdcc.RewardBoxTypeCodeDictionary[RewardBoxTypeCode];
                string codeName = docCode.codeName;
                return codeName;
            }
        }
       
        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">IDかDocRewardBox</param>
        /// <returns>0:id一致、負数:自分がobjより小さい、正数:自分がobjより大きい</returns>
        public int CompareTo(object obj)
        {
            DocRewardBox other = obj as DocRewardBox;
            // Orders boxes by RewardBoxId only.
            return RewardBoxId.CompareTo(other.RewardBoxId);
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public Object Clone()
        {
            DocRewardBox clone = new DocRewardBox();
            // Copies this box into a fresh instance through Util.Copy. Copy(docRewardBox) runs the
            // other way and overwrites this instance.
            return Copy(this, clone);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="docRewardBox">コピー元</param>
        /// <returns>クローン</returns>
        public DocRewardBox Copy(DocRewardBox docRewardBox)
        {
            DocRewardBox clone = Copy(docRewardBox, this);
            return clone;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocRewardBox Copy(DocRewardBox src, DocRewardBox dst)
        {
            return Util.Copy(src, dst);
        }

        /// <summary>
        /// テキスト化
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            string strValue;

            if (IsValid)
            {
                // ID 10 prints as "0010", and IDs of five or more digits print in full.
                strValue = String.Format("{0:D4}", RewardBoxId);
            }
            else
            {
                strValue = "--------";
            }
            return strValue;
        }

        /// <summary>
        /// 新規生成
        /// </summary>
        /// <param name="rewardBoxId">報酬ID</param>
        /// <returns>新規ドキュメント</returns>
        public static DocRewardBox Create(int rewardBoxId)
        {
            // Only the ID and New status are set; the type code stays -1 and the slot list stays
            // empty.
            DocRewardBox docRewardBox = new DocRewardBox()
            {
                DataStatusCode = DataStatusCode.New,
                RewardBoxId = rewardBoxId
            };
            return docRewardBox;
        }
    }

    #region DocRewardBoxText

    /// <summary>
    /// 報酬抽選BOXエンティティ
    /// </summary>
    public class DocRewardBoxEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel entity built from the shared DocRewardBox.INVALID plus one text with ID -1.
        /// That text is for the tool's language as it stood when the static constructor ran.
        /// </summary>
        public static DocRewardBoxEntity INVALID;

        static DocRewardBoxEntity()
        {
            DocRewardBox docRewardBox = DocRewardBox.INVALID;
            Dictionary<LanguageCode, DocRewardBoxText> docRewardBoxTextDictionary = CreateRewardBoxTextDictionary(-1);

            DocRewardBoxEntity invalid = new DocRewardBoxEntity()
            {
                DocRewardBox = docRewardBox,
                DocRewardBoxTextDictionary = docRewardBoxTextDictionary
            };

            INVALID = invalid;
        }
        // ============================================================
        // プロパティ
        // ============================================================

        /// <summary>
        /// 報酬ID
        /// </summary>
        [XmlIgnore()]
        public override int Id
        {
            // Both Id and DataStatusCode are taken from DocRewardBox, so DocRewardBox must be set
            // first. Reading or writing either while it is null throws.
            get { return DocRewardBox.RewardBoxId; }
        }

        /// <summary>
        /// データステータスコード
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get { return DocRewardBox.DataStatusCode; }
            set
            {
                // Writes straight through to the box; the entity keeps no status of its own here.
                DocRewardBox.DataStatusCode = value;
            }
        }

        [XmlIgnore()]
        public DocRewardBox DocRewardBox { get; set; }

        /// <summary>
        /// Keyed by language. RewardBoxName, ToString and AddNewText index it directly, so each
        /// needs the relevant language key to be present.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<LanguageCode, DocRewardBoxText> DocRewardBoxTextDictionary{ get; set; }
        
        /// <summary>
        /// 変更が行われたか
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get
            {
                // Returns true if the entity's own flag, the box's flag or any text's flag is set,
                // stopping at the first one found. An edit made only to a text therefore still
                // counts as a change to the entity.
                if (base.Modified)
                {
                    return true;
                }
                
                if (this.DocRewardBox.Modified)
                {
                    return true;
                }

                foreach(KeyValuePair<LanguageCode, DocRewardBoxText> kvp in this.DocRewardBoxTextDictionary)
                {
                    if (kvp.Value.Modified)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 報酬抽選ボックス名
        /// </summary>
        public string RewardBoxName
        {
            get
            {
                // Picks the text for the tool's current language. The dictionary indexer throws
                // KeyNotFoundException when that language has no text.
                DocRewardBoxText docRewardBoxText = this.DocRewardBoxTextDictionary[Gallerex.Sdk.ToolDataContainer.LanguageCode];
                string rewardBoxName = docRewardBoxText.RewardBoxName;
                return rewardBoxName;
            }
        }

        /// <summary>
        /// 新言語の追加(付帯情報:言語コード,文言も含む)
        /// </summary>
        /// <param name="srcLanguageCode"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // Builds the new language's text by cloning the source language's text and relabelling
            // it, so its name and description start as a copy of the source. A missing
            // srcLanguageCode throws here.
            DocRewardBoxText docRewardBoxTextSrc = this.DocRewardBoxTextDictionary[srcLanguageCode];
            DocRewardBoxText docRewardBoxText = docRewardBoxTextSrc.Clone() as DocRewardBoxText;
            docRewardBoxText.LanguageCode = languageCode;

            // Indexer assignment replaces any text already stored for languageCode instead of
            // throwing on a duplicate.
            this.DocRewardBoxTextDictionary[languageCode] = docRewardBoxText;

            return docRewardBoxText;
        }

        // ============================================================
        // メソッド
        // ============================================================

        /// <summary>
        /// 変更フラグを消去する。
        /// </summary>
        public override void ResetModified()
        {
            // Clears the entity's own flag, then the box's and each text's: the same three sources
            // Modified checks.
            this.modified = false;

            this.DocRewardBox.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocRewardBoxText> kvp in this.DocRewardBoxTextDictionary)
            {
                kvp.Value.ResetModified();
            }
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">IDかDocRewardBoxEntity</param>
        /// <returns>0:id一致、負数:自分がobjより小さい、正数:自分がobjより大きい</returns>
        public int CompareTo(object obj)
        {
            DocRewardBoxEntity other = obj as DocRewardBoxEntity;
            // Id comes from DocRewardBox, so entities order by box ID.
            return Id.CompareTo(other.Id);
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public Object Clone()
        {
            DocRewardBoxEntity clone = new DocRewardBoxEntity();
            return Copy(this, clone);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="docRewardBoxEntity">コピー元</param>
        /// <returns>クローン</returns>
        public DocRewardBoxEntity Copy(DocRewardBoxEntity docRewardBoxEntity)
        {
            DocRewardBoxEntity clone = Copy(docRewardBoxEntity, this);
            return clone;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocRewardBoxEntity Copy(DocRewardBoxEntity src, DocRewardBoxEntity dst)
        {
            // Builds a fresh dictionary of cloned texts and a cloned box before replacing dst's
            // references. dst therefore ends up with its own objects and never reuses src's
            // dictionary or box. Keys keep the source's language codes.
            Dictionary<LanguageCode, DocRewardBoxText> docRewardBoxTextDictionary = new Dictionary<LanguageCode, DocRewardBoxText>();
            foreach (KeyValuePair<LanguageCode, DocRewardBoxText> kvp in src.DocRewardBoxTextDictionary)
            {
                LanguageCode languageCode = kvp.Key;
                DocRewardBoxText docRewardBoxText = kvp.Value;
                docRewardBoxTextDictionary.Add(languageCode, docRewardBoxText.Clone() as DocRewardBoxText);
            }

            dst.DocRewardBox = src.DocRewardBox.Clone() as DocRewardBox;
            dst.DocRewardBoxTextDictionary = docRewardBoxTextDictionary;
            return dst;
        }

        /// <summary>
        /// テキスト化
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            string strValue;

            // Only the INVALID instance itself prints dashes. An entity that merely has ID -1
            // still takes the formatting branch, which needs a text for the current language. For
            // example, box 3 named Starter gives "0003:Starter".
            if (this != DocRewardBoxEntity.INVALID)
            {
                strValue = String.Format("{0:D4}:{1}", this.DocRewardBox.RewardBoxId, this.DocRewardBoxTextDictionary[Gallerex.Sdk.ToolDataContainer.LanguageCode].RewardBoxName);
            }
            else
            {
                strValue = "--------";
            }
            return strValue;
        }

        /// <summary>
        /// 報酬抽選BOX多言語さテキストDictionary生成
        /// </summary>
        /// <param name="rewardBoxId">報酬抽選BOXID</param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocRewardBoxText> CreateRewardBoxTextDictionary(int rewardBoxId)
        {
            // Convenience overload that creates one text, for the tool's current language.
            return CreateRewardBoxTextDictionary(rewardBoxId, new List<LanguageCode> { Gallerex.Sdk.ToolDataContainer.LanguageCode });
        }

        /// <summary>
        /// 報酬抽選BOX多言語さテキストDictionary生成
        /// </summary>
        /// <param name="rewardBoxId">報酬抽選BOXID</param>
        /// <param name="languageCodeList">言語コードリスト</param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocRewardBoxText> CreateRewardBoxTextDictionary(int rewardBoxId, List<LanguageCode> languageCodeList)
        {
            // Dictionary.Add throws ArgumentException if languageCodeList contains the same
            // language twice.
            Dictionary<LanguageCode, DocRewardBoxText> docRewardBoxTextDictionary = new Dictionary<LanguageCode, DocRewardBoxText>();
            foreach (LanguageCode languageCode in languageCodeList)
            {
                // Each text starts with status New and the box's ID.
                DocRewardBoxText docRewardBoxText = DocRewardBoxText.Create(rewardBoxId, languageCode);
                docRewardBoxTextDictionary.Add(languageCode, docRewardBoxText);
            }

            return docRewardBoxTextDictionary;
        }

        /// <summary>
        /// 新規生成
        /// </summary>
        /// <param name="rewardBoxId">報酬抽選BOXID</param>
        /// <param name="languageCodeList">言語リスト</param>
        /// <returns>新規ドキュメント</returns>
        public static DocRewardBoxEntity Create(int rewardBoxId, List<LanguageCode> languageCodeList)
        {
            // The box gets status New from DocRewardBox.Create, and each text gets New from
            // DocRewardBoxText.Create.
            DocRewardBox docRewardBox = DocRewardBox.Create(rewardBoxId);
            Dictionary<LanguageCode, DocRewardBoxText> docRewardBoxTextDictionary = CreateRewardBoxTextDictionary(rewardBoxId, languageCodeList);

            // Initializer order matters: DocRewardBox must be assigned before DataStatusCode,
            // because that setter writes through to the box and would hit null otherwise.
            DocRewardBoxEntity docRewardBoxEntity = new DocRewardBoxEntity()
            {
                DocRewardBox = docRewardBox,
                DataStatusCode = DataStatusCode.New,
                DocRewardBoxTextDictionary = docRewardBoxTextDictionary
            };

            return docRewardBoxEntity;
        }

        /// <summary>
        /// エンティティセットアップ
        /// </summary>
        /// <param name="docRewardBoxList">報酬抽選ボックスリスト</param>
        /// <param name="docMonsterDashTextDictionary">多言語テキスト管理クラス</param>
        /// <returns>報酬抽選ボックスエンティティリスト</returns>
        public static List<DocRewardBoxEntity> SetupEntity(List<DocRewardBox> docRewardBoxList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocRewardBoxEntity> docRewardBoxEntityList = new List<DocRewardBoxEntity>();

            foreach (DocRewardBox docRewardBox in docRewardBoxList)
            {
                // For every box, scans all texts in every language's DocRewardBoxTextList and
                // keeps those with the same RewardBoxId, so the work grows with boxes times texts.
                Dictionary<LanguageCode, DocRewardBoxText> docRewardBoxTextDictionary = new Dictionary<LanguageCode, DocRewardBoxText>();

                int rewardBoxId = docRewardBox.RewardBoxId;
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = kvp.Value;

                    foreach (DocRewardBoxText docRewardBoxText in docMonsterDashText.DocRewardBoxTextList)
                    {
                        if (docRewardBoxText.RewardBoxId == rewardBoxId)
                        {
                            // Keys by the text's own LanguageCode, not the outer dictionary key,
                            // and two matching texts with the same language make Add throw. The
                            // text objects are shared rather than cloned, so edits through the
                            // entity also show up in the DocMonsterDashText lists.
                            docRewardBoxTextDictionary.Add(docRewardBoxText.LanguageCode, docRewardBoxText);
                        }
                    }
                }

                // A box with no matching text gets an empty dictionary, and the entity is still
                // built. No status is set here, so it comes from the box as loaded.
                DocRewardBoxEntity docRewardBoxEntity = new DocRewardBoxEntity()
                {
                    DocRewardBox = docRewardBox,
                    DocRewardBoxTextDictionary = docRewardBoxTextDictionary
                };

                docRewardBoxEntityList.Add(docRewardBoxEntity);
            }
            return docRewardBoxEntityList;
        }

    }

    /// <summary>
    /// 報酬抽選BOXドキュメント用多言語情報
    /// </summary>
    public class DocRewardBoxText : DocBaseText, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel with RewardBoxId -1 and LanguageCode cast from -1, so it fails IsValid.
        /// </summary>
        public static DocRewardBoxText INVALID;

        static DocRewardBoxText()
        {
            INVALID = new DocRewardBoxText();

            DocRewardBoxText invalid = new DocRewardBoxText()
            {
                RewardBoxId = -1,
                LanguageCode = (LanguageCode)(-1)
            };

            INVALID = invalid;
        }

        /// <summary>
        /// ID
        /// </summary>
        /// <returns>ID</returns>
        [XmlIgnore()]
        public override int Id
        {
            get { return RewardBoxId; }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベース報酬多言語情報</returns>
        [XmlIgnore()]
        public DataRewardBoxText DataRewardBoxText
        {
            get
            {
                // Builds a fresh row on each read, with the language stored as its int value.
                DataRewardBoxText dataRewardBoxText = new DataRewardBoxText()
                {
                    reward_box_id = RewardBoxId,
                    language = (int)LanguageCode,
                    reward_box_name = RewardBoxName,
                    description = Description
                };

                return dataRewardBoxText;
            }
        }

        /// <summary>
        /// 報酬ID
        /// </summary>
        public int RewardBoxId
        {
            get
            {
                // RewardBoxId and RewardBoxName are other names for the base-class _Id and Name.
                // These setters do not set modified themselves.
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// 報酬名
        /// </summary>
        public string RewardBoxName
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        [XmlIgnore()]
        public bool IsValid
        {
            get
            {
                return Validator.isValidId(RewardBoxId);
            }
        }
        
        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">IDかDocRewardBoxText</param>
        /// <returns>0:id一致、負数:自分がobjより小さい、正数:自分がobjより大きい</returns>
        public int CompareTo(object obj)
        {
            DocRewardBoxText other = obj as DocRewardBoxText;
            // Box ID first, then language: (2, language 1) sorts after (2, language 0) and before
            // (3, language 0).
            int compare = RewardBoxId.CompareTo(other.RewardBoxId);
            if (compare == 0)
            {
                compare = LanguageCode.CompareTo(other.LanguageCode);
            }
            return compare;
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public Object Clone()
        {
            DocRewardBoxText clone = new DocRewardBoxText();
            return Copy(this, clone);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="DocRewardBoxText">コピー元</param>
        /// <returns>クローン</returns>
        public DocRewardBoxText Copy(DocRewardBoxText DocRewardBoxText)
        {
            DocRewardBoxText clone = Copy(DocRewardBoxText, this);
            return clone;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocRewardBoxText Copy(DocRewardBoxText src, DocRewardBoxText dst)
        {
            return Util.Copy(src, dst);
        }

        /// <summary>
        /// テキスト化
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            string strValue;

            if (IsValid)
            {
                // ID 8 named Bonus gives "0008 : Bonus"; invalid IDs give eight dashes.
                strValue = String.Format("{0:D4} : {1}", RewardBoxId, this.RewardBoxName);
            }
            else
            {
                strValue = "--------";
            }
            return strValue;
        }

        /// <summary>
        /// 新規生成
        /// </summary>
        /// <param name="rewardBoxId">報酬抽選BOXID</param>
        /// <param name="languageCode">言語コード</param>
        /// <returns>新規ドキュメント</returns>
        public static DocRewardBoxText Create(int rewardBoxId, LanguageCode languageCode)
        {
            // Sets status New plus the ID and language. CreateRewardBoxTextDictionary calls this
            // once per language in its list.
            DocRewardBoxText docRewardBoxText = new DocRewardBoxText()
            {
                DataStatusCode = DataStatusCode.New,
                RewardBoxId = rewardBoxId,
                LanguageCode = languageCode
            };
            return docRewardBoxText;
        }
    }

    #endregion
}
