/*
 * Pairs one DocUserSegment with a dictionary of its per-language DocUserSegmentText objects and
 * treats them as one editable entity. Id and DataStatusCode forward to the inner segment, while
 * Modified and ResetModified cover the segment and every text. Create builds a new segment with
 * one text per requested language. SetupEntity joins loaded segments to texts by segment id across
 * every language, and Copy and Clone rebuild the dictionary from cloned texts. CompareTo orders by
 * Id alone.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using System;

namespace Gallerex.MonsterDash.Documents
{
    public class DocUserSegmentEntity : DocBaseEntity, ICloneable, IComparable
    {
        // INVALID Object
        public static DocUserSegmentEntity INVALID;
        /// <summary>
        /// Runs when the type is first used and reads ToolDataContainer.LanguageCode at that
        /// moment, so INVALID holds a text only for that language. Its DocUserSegment is the same
        /// object as DocUserSegment.INVALID.
        /// </summary>
        static DocUserSegmentEntity()
        {
            // INVALIDのインスタンス生成
            DocUserSegment docUserSegment = DocUserSegment.INVALID;
            Dictionary<LanguageCode, DocUserSegmentText> docUserSegmentTextDictionary = DocUserSegmentEntity.CreateUserSegmentTextDictionary(-1);
            DocUserSegmentEntity inValid = new DocUserSegmentEntity
            {
                DocUserSegment = docUserSegment,
                DocUserSegmentTextDictionary = docUserSegmentTextDictionary,
            };
            INVALID = inValid;
        }

        //--- 基底クラスから引き継いだプロパティ(override要) ---//

        // 通常データがXmlに保存される側なら[XmlIgnore]が必要
        [XmlIgnore]
        // キーを返してください的なデータ検索用プロパティ
        public override int Id
        {
            // Requires DocUserSegment to be set. On an entity made with new and no initializer, it
            // is null and this throws NullReferenceException.
            get { return this.DocUserSegment.UserSegmentId; }
        }

        public override DataStatusCode DataStatusCode
        {
            // Status lives only on the inner segment, so setting it on INVALID also changes
            // DocUserSegment.INVALID.
            get { return this.DocUserSegment.DataStatusCode; }
            set { this.DocUserSegment.DataStatusCode = value; }
        }

        //--- これ以降はオリジナルのプロパティ等 ---//
        // Members

        /// <summary>
        /// ドキュメントユーザーセグメント
        /// </summary>
        [XmlIgnore]
        public DocUserSegment DocUserSegment
        {
            get;
            set;
        }

        /// <summary>
        /// Create and SetupEntity key each text by the language it is created for or carries, and
        /// AddNewText sets the new text's language to its key.
        /// </summary>
        [XmlIgnore]
        public Dictionary<LanguageCode, DocUserSegmentText> DocUserSegmentTextDictionary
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
                // the entity as DocBaseEntity reads only the base flag. The texts are scanned only
                // when both the entity's flag and the segment's flag are false.
                if (base.Modified || this.DocUserSegment.Modified)
                {
                    return true;
                }
                else
                {
                    foreach (var pair in this.DocUserSegmentTextDictionary)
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
        /// ユーザーセグメント名
        /// </summary>
        public string UserSegmentName
        {
            get
            {
                // Uses the tool's current language. A missing text for that language makes the
                // indexer throw KeyNotFoundException.
                DocUserSegmentText docUserSegmentText = this.DocUserSegmentTextDictionary[ToolDataContainer.LanguageCode];
                return docUserSegmentText.UserSegmentName;
            }
        }

        // メソッド

        /// <summary>
        /// 実装メソッド(override要)
        /// 対象言語ユーザーセグメントテキストを新規作成する
        /// </summary>
        /// <param name="srcLanguageCode"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // The source language must exist, or the indexer throws KeyNotFoundException.
            // Assigning by indexer replaces any text already held for the target language.
            DocUserSegmentText docUserSegmentText = this.DocUserSegmentTextDictionary[srcLanguageCode];
            DocUserSegmentText newDocUserSegmentText = docUserSegmentText.Clone() as DocUserSegmentText;
            newDocUserSegmentText.LanguageCode = languageCode;
            this.DocUserSegmentTextDictionary[languageCode] = newDocUserSegmentText;

            return newDocUserSegmentText;
        }

        /// <summary>
        /// モデファイファルグをリセットする
        /// </summary>
        public override void ResetModified()
        {
            // Clears the entity's flag, then the segment's, then every text's. Skipping any one
            // would leave Modified reporting true.
            modified = false;
            this.DocUserSegment.ResetModified();

            foreach (var pair in this.DocUserSegmentTextDictionary)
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
            DocUserSegmentEntity docUserSegmentEntity = obj as DocUserSegmentEntity;

            // Orders by Id only, so two entities for the same segment id compare as 0 whatever
            // their texts hold. A null or non-entity argument makes the as-cast null and throws
            // NullReferenceException here.
            return this.Id.CompareTo(docUserSegmentEntity.Id);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Clones into a new entity, so the result shares no text dictionary with this one.
            DocUserSegmentEntity dst = new DocUserSegmentEntity();
            return Copy(this, dst);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="docUserSegmentEntity">コピー元</param>
        /// <returns>コピー先</returns>
        public DocUserSegmentEntity Copy(DocUserSegmentEntity docUserSegmentEntity)
        {
            // Replaces this entity's segment and text dictionary with copies taken from the
            // argument.
            return Copy(docUserSegmentEntity, this);
        }

        /// <summary>
        /// instance replication
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocUserSegmentEntity Copy(DocUserSegmentEntity src, DocUserSegmentEntity dst)
        {
            // ユーザーセグメントテキストのいれもの
            Dictionary<LanguageCode, DocUserSegmentText> docUserSegmentTextDictionary = new Dictionary<LanguageCode, DocUserSegmentText>();

            // ユーザーセグメントテキストのコピー
            foreach (var pair in src.DocUserSegmentTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocUserSegmentText docUserSegmentText = pair.Value;
                // Each text is cloned into a new dictionary, so edits on the copy reach neither
                // the source's text objects nor its dictionary.
                docUserSegmentTextDictionary.Add(languageCode, docUserSegmentText.Clone() as DocUserSegmentText);
            }

            // Only DocUserSegment and the dictionary are replaced. Other state dst holds from
            // DocBaseEntity, such as its own modified flag, is left alone.
            dst.DocUserSegment = src.DocUserSegment.Clone() as DocUserSegment;
            dst.DocUserSegmentTextDictionary = docUserSegmentTextDictionary;

            return dst;
        }

        /// <summary>
        /// override toString method
        /// </summary>
        /// <returns>ToString string value</returns>
        public override string ToString()
        {
            // Segment 3 named Beginners prints 0003:Beginners. Any entity other than INVALID that
            // lacks a text for the current language throws here.
            return this != INVALID ?
                    String.Format("{0:D4}:{1}", this.DocUserSegment.UserSegmentId, this.DocUserSegmentTextDictionary[ToolDataContainer.LanguageCode].UserSegmentName) : "--------";
        }

        /// <summary>
        /// ユーザーセグメントテキスト新規作成
        /// </summary>
        /// <param name="userSegmentId"></param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocUserSegmentText> CreateUserSegmentTextDictionary(int userSegmentId)
        {
            // This form creates a single text, for the tool's current language only.
            return CreateUserSegmentTextDictionary(userSegmentId, new List<LanguageCode>() { ToolDataContainer.LanguageCode });
        }

        /// <summary>
        /// ユーザーセグメントテキスト新規作成
        /// </summary>
        /// <param name="userSegmentId"></param>
        /// <param name="languageCodeList"></param>
        /// <returns></returns>
        private static Dictionary<LanguageCode, DocUserSegmentText> CreateUserSegmentTextDictionary(int userSegmentId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocUserSegmentText> docUserSegmentTextDictionary = new Dictionary<LanguageCode, DocUserSegmentText>();
            foreach (var languageCode in languageCodeList)
            {
                // One text is made per listed language. A language listed twice makes Add throw
                // ArgumentException.
                DocUserSegmentText docUserSegmentText = DocUserSegmentText.Create(userSegmentId, languageCode);
                docUserSegmentTextDictionary.Add(languageCode, docUserSegmentText);
            }

            return docUserSegmentTextDictionary;
        }

        /// <summary>
        /// ドキュメントインスタンス新規作成
        /// </summary>
        /// <param name="userSegmentId"></param>
        /// <param name="languageCodeList"></param>
        /// <returns></returns>
        public static DocUserSegmentEntity Create(int userSegmentId, List<LanguageCode> languageCodeList)
        {
            // DBデータ新規作成
            DocUserSegment docUserSegment = DocUserSegment.Create(userSegmentId);
            // The texts get the same id as the segment. In the initializer below, DocUserSegment
            // must be assigned before DataStatusCode, because that setter writes through to it and
            // would otherwise hit null.
            Dictionary<LanguageCode, DocUserSegmentText> docUserSegmentTextDictionary = DocUserSegmentEntity.CreateUserSegmentTextDictionary(userSegmentId, languageCodeList);

            // ドキュメント新規作成
            DocUserSegmentEntity docUserSegmentEntity = new DocUserSegmentEntity
            {
                DocUserSegment = docUserSegment,
                DataStatusCode = DataStatusCode.New,
                DocUserSegmentTextDictionary = docUserSegmentTextDictionary,
            };

            return docUserSegmentEntity;
        }

        /// <summary>
        /// Joins each segment to every text whose UserSegmentId matches, scanning every language's
        /// list, so the work grows as segments times texts. Objects are shared with the inputs, not
        /// cloned. A segment with no match gets an empty dictionary and keeps its existing
        /// DataStatusCode.
        /// </summary>
        public static List<DocUserSegmentEntity> SetupEntity(List<DocUserSegment> docUserSegmentList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocUserSegmentEntity> docUserSegmentEntityList = new List<DocUserSegmentEntity>();

            // 最上位キー取り出し
            foreach (DocUserSegment docUserSegment in docUserSegmentList)
            {
                Dictionary<LanguageCode, DocUserSegmentText> docUserSegmentTextDictionary = new Dictionary<LanguageCode, DocUserSegmentText>();
                int userSegmentId = docUserSegment.UserSegmentId;

                // マスタテキストデータ取り出し。全言語コードを対象
                foreach (var pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;

                    // 紐付くテキストデータ取り出し            
                    foreach (DocUserSegmentText docUserSegmentText in docMonsterDashText.DocUserSegmentTextList)
                    {
                        if (docUserSegmentText.UserSegmentId == userSegmentId)
                        {
                            // Two texts with the same segment id and language code make Add throw
                            // ArgumentException. The key comes from the text's own LanguageCode,
                            // not from the outer dictionary's key.
                            docUserSegmentTextDictionary.Add(docUserSegmentText.LanguageCode, docUserSegmentText);
                        }
                    }
                }

                DocUserSegmentEntity docUserSegmentEntity = new DocUserSegmentEntity
                {
                    DocUserSegment = docUserSegment,
                    DocUserSegmentTextDictionary = docUserSegmentTextDictionary,
                };
                docUserSegmentEntityList.Add(docUserSegmentEntity);
            }

            return docUserSegmentEntityList;
        }
    }
}
