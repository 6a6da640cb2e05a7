/*
 * Pairs one DocStage with a dictionary of its per-language DocStageText objects and presents them
 * as one editable entity. Id and DataStatusCode forward to the inner stage, while Modified and
 * ResetModified sweep the stage and every text. Create builds a new stage plus one New text per
 * requested language. SetupEntity instead joins loaded stages to their texts by stage id across
 * all languages. Copy and Clone rebuild the dictionary from cloned texts and a cloned stage, and
 * CompareTo orders by stage, then by text count, then text by text.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using System;

namespace Gallerex.MonsterDash.Documents
{
    public class DocStageEntity : DocBaseEntity, ICloneable, IComparable
    {
        // INVALID Object
        public static DocStageEntity INVALID;
        /// <summary>
        /// Runs when the type is first used and reads ToolDataContainer.LanguageCode at that
        /// moment, so INVALID holds a text only for the language current then. Its DocStage is the
        /// same object as DocStage.INVALID, not a copy.
        /// </summary>
        static DocStageEntity()
        {
            // INVALIDのインスタンス生成
            DocStage docStage = DocStage.INVALID;
            Dictionary<LanguageCode, DocStageText> docStageTextDictionary = DocStageEntity.CreateStageTextDictionary(-1);
            DocStageEntity inValid = new DocStageEntity
            {
                DocStage = docStage,
                DocStageTextDictionary = docStageTextDictionary,
            };
            INVALID = inValid;
        }

        //--- 基底クラスから引き継いだプロパティ(override要) ---//

        // 通常データがXmlに保存される側なら[XmlIgnore]が必要
        [XmlIgnore]
        // キーを返してください的なデータ検索用プロパティ
        public override int Id
        {
            // Requires DocStage to be set. On an entity made with new and no initializer, DocStage
            // is null and this throws NullReferenceException.
            get { return this.DocStage.StageId; }
        }

        public override DataStatusCode DataStatusCode
        {
            // Status is stored only on the inner stage, so setting it here changes DocStage. On
            // INVALID, that also changes DocStage.INVALID.
            get { return this.DocStage.DataStatusCode; }
            set { this.DocStage.DataStatusCode = value; }
        }

        //--- これ以降はオリジナルのプロパティ等 ---//
        // Members

        /// <summary>
        /// ドキュメントステージ
        /// </summary>
        [XmlIgnore]
        public DocStage DocStage
        {
            get;
            set;
        }

        /// <summary>
        /// Every way of filling this shown here keys each text by its own LanguageCode: Create,
        /// AddNewText and SetupEntity.
        /// </summary>
        [XmlIgnore]
        public Dictionary<LanguageCode, DocStageText> DocStageTextDictionary
        {
            get;
            set;
        }

        /// <summary>
        /// モデファイフラグ
        /// すべてを管理する。
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                // This property hides the base member rather than overriding it, so code holding
                // the entity as DocBaseEntity reads only the base flag. The check short-circuits:
                // the entity's own flag and the stage's flag come first, and texts are scanned
                // only when both are false.
                if (base.Modified || this.DocStage.Modified)
                {
                    return true;
                }
                else
                {
                    foreach (var pair in this.DocStageTextDictionary)
                    {
                        if (pair.Value.Modified)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// ステージ名
        /// </summary>
        public string StageName
        {
            get
            {
                // Uses the tool's current language. An entity with no text for that language makes
                // the indexer throw KeyNotFoundException, for example one from SetupEntity whose
                // loaded texts lack that language.
                DocStageText docStageText = this.DocStageTextDictionary[ToolDataContainer.LanguageCode];
                return docStageText.StageName;
            }
        }

        // メソッド

        /// <summary>
        /// 実装メソッド(override要)
        /// 対象言語ステージテキストを新規作成する
        /// </summary>
        /// <param name="srcLanguageCode"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // The source language must already be present, or the indexer throws
            // KeyNotFoundException. The new text starts as a clone of the source. Assigning
            // through the indexer replaces any text already held for the target language instead
            // of throwing.
            DocStageText docStageText = this.DocStageTextDictionary[srcLanguageCode];
            DocStageText newDocStageText = docStageText.Clone() as DocStageText;
            newDocStageText.LanguageCode = languageCode;
            this.DocStageTextDictionary[languageCode] = newDocStageText;

            return newDocStageText;
        }

        /// <summary>
        /// モデファイファルグをリセットする
        /// </summary>
        public override void ResetModified()
        {
            // Clears all three levels in turn: the entity's own flag, then the stage's, then each
            // text's. Without every step, Modified would keep reporting true.
            modified = false;
            this.DocStage.ResetModified();

            foreach (var pair in this.DocStageTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }

        /// <summary>
        /// ↑ Icomparable で定義が必要なメソッド ↑
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>0:同値 -:自分より大きい +:自分より小さい</returns>
        public int CompareTo(object obj)
        {
            // A null or non-entity argument makes the as-cast yield null, and the next line throws
            // NullReferenceException.
            DocStageEntity docStageEntity = obj as DocStageEntity;

            DocStage docStage = docStageEntity.DocStage;
            int ret = this.DocStage.CompareTo(docStage);
            if (ret == 0)
            {
                // When the stage ids are equal, the entity with fewer texts sorts first; 1 text
                // against 2 gives a negative result.
                ret = this.DocStageTextDictionary.Count.CompareTo(docStageEntity.DocStageTextDictionary.Count);
                if (ret == 0)
                {
                    foreach (var pair in this.DocStageTextDictionary)
                    {
                        LanguageCode languageCode = pair.Key;
                        DocStageText docStageText = pair.Value;
                        // The counts are equal here, but a language held by this entity and
                        // missing from the other still makes this indexer throw
                        // KeyNotFoundException. The first unequal text decides, in this
                        // dictionary's enumeration order. Texts compare only by stage id and
                        // language, so two entities whose texts differ only in name compare as 0.
                        DocStageText docStageTextOther = docStageEntity.DocStageTextDictionary[languageCode];
                        ret = docStageText.CompareTo(docStageTextOther);

                        if (ret != 0)
                        {
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Clones into a new entity, so the result shares no text dictionary with this one.
            DocStageEntity dst = new DocStageEntity();
            return Copy(this, dst);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="docStageEntity">コピー元</param>
        /// <returns>コピー先</returns>
        public DocStageEntity Copy(DocStageEntity docStageEntity)
        {
            // Replaces this entity's DocStage and text dictionary with copies taken from the
            // argument.
            return Copy(docStageEntity, this);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocStageEntity Copy(DocStageEntity src, DocStageEntity dst)
        {
            // ステージテキストのいれもの
            Dictionary<LanguageCode, DocStageText> docStageTextDictionary = new Dictionary<LanguageCode, DocStageText>();

            // ステージテキストのコピー
            foreach (var pair in src.DocStageTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocStageText docStageText = pair.Value;
                // Each text is cloned into a new dictionary, so editing a text on the copy changes
                // neither the source's text objects nor its dictionary.
                docStageTextDictionary.Add(languageCode, docStageText.Clone() as DocStageText);
            }

            // The stage is cloned as well. Only DocStage and the dictionary are replaced, so
            // anything else dst holds from DocBaseEntity, such as its own modified flag, stays as
            // it was.
            dst.DocStage = src.DocStage.Clone() as DocStage;
            dst.DocStageTextDictionary = docStageTextDictionary;

            return dst;
        }

        /// <summary>
        /// override toString method
        /// </summary>
        /// <returns>ToString string value</returns>
        public override string ToString()
        {
            // Anything other than INVALID prints the padded id and the name for the current
            // language, so stage 42 named Forest prints 0042:Forest. An entity lacking that
            // language throws here rather than printing dashes.
            return this != INVALID ?
                    String.Format("{0:D4}:{1}", this.DocStage.StageId, this.DocStageTextDictionary[ToolDataContainer.LanguageCode].StageName) : "--------";
        }

        /// <summary>
        /// ステージテキスト新規作成
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocStageText> CreateStageTextDictionary(int stageId)
        {
            // This form creates a single text, for the tool's current language only.
            return CreateStageTextDictionary(stageId, new List<LanguageCode>() { ToolDataContainer.LanguageCode });
        }

        /// <summary>
        /// ステージテキスト新規作成
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="languageCodeList"></param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocStageText> CreateStageTextDictionary(int stageId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocStageText> docStageTextDictionary = new Dictionary<LanguageCode, DocStageText>();
            foreach (var languageCode in languageCodeList)
            {
                // Each text is created New with the given stage id. A language listed twice makes
                // Add throw ArgumentException.
                DocStageText docStageText = DocStageText.Create(stageId, languageCode);
                docStageTextDictionary.Add(languageCode, docStageText);
            }

            return docStageTextDictionary;
        }

        /// <summary>
        /// ドキュメントインスタンス新規作成
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="playTypeCode">プレイタイプコード</param>
        /// <param name="languageCodeList"></param>
        /// <returns></returns>
        public static DocStageEntity Create(int stageId, PlayTypeCode playTypeCode, List<LanguageCode> languageCodeList)
        {
            // DBデータ新規作成
            DocStage docStage = DocStage.Create(stageId, playTypeCode);
            // The texts get the same id as the stage. In the initializer below, DocStage must be
            // assigned before DataStatusCode, because that setter writes through to DocStage and
            // would otherwise hit null.
            Dictionary<LanguageCode, DocStageText> docStageTextDictionary = DocStageEntity.CreateStageTextDictionary(stageId, languageCodeList);

            // ドキュメント新規作成
            DocStageEntity docStageEntity = new DocStageEntity
            {
                DocStage = docStage,
                DataStatusCode = DataStatusCode.New,
                DocStageTextDictionary = docStageTextDictionary,
            };

            return docStageEntity;
        }

        /// <summary>
        /// Joins each stage to every text whose StageId matches, scanning the text list of every
        /// language, so the work grows as stages times texts. Stage and text objects are shared
        /// with the inputs, not cloned. A stage with no matching texts gets an empty dictionary,
        /// and each stage keeps the DataStatusCode it already had.
        /// </summary>
        public static List<DocStageEntity> SetupEntity(List<DocStage> docStageList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocStageEntity> docStageEntityList = new List<DocStageEntity>();

            // 最上位キー取り出し
            foreach (DocStage docStage in docStageList)
            {
                Dictionary<LanguageCode, DocStageText> docStageTextDictionary = new Dictionary<LanguageCode, DocStageText>();
                int stageId = docStage.StageId;

                // マスタテキストデータ取り出し。全言語コードを対象
                foreach (var pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;

                    // 紐付くテキストデータ取り出し            
                    foreach (DocStageText docStageText in docMonsterDashText.DocStageTextList)
                    {
                        if (docStageText.StageId == stageId)
                        {
                            // Two texts with the same stage id and language code make Add throw
                            // ArgumentException. Each text is keyed by its own LanguageCode, not
                            // by the key of the outer dictionary it came from.
                            docStageTextDictionary.Add(docStageText.LanguageCode, docStageText);
                        }
                    }
                }

                DocStageEntity docStageEntity = new DocStageEntity
                {
                    DocStage = docStage,
                    DocStageTextDictionary = docStageTextDictionary,
                };
                docStageEntityList.Add(docStageEntity);
            }

            return docStageEntityList;
        }
    }
}
