/*
 * Groups one evolution line record with its texts in a dictionary keyed by LanguageCode, so the
 * line and all its languages are edited, copied and change-tracked as one unit. Id and
 * DataStatusCode pass straight through to the wrapped DocEvolutionLine, and Modified is true when
 * the entity, the line or any text reports a change. SetupEntity builds entities from loaded lines
 * by gathering matching texts from every language document, Create builds a fresh entity with one
 * new text per requested language, and Copy makes a deep copy. Display reads the text for
 * ToolDataContainer.LanguageCode, so that key must be present.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// DocEvolutionLineText付きEntity
    /// </summary>
    public class DocEvolutionLineEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Shared sentinel built by the static constructor from DocEvolutionLine.INVALID and a text
        /// dictionary with a single id -1 entry.
        /// </summary>
        public static DocEvolutionLineEntity INVALID;

        /// <summary>
        /// staticコンストラクタ
        /// </summary>
        static DocEvolutionLineEntity()
        {
            DocEvolutionLine docEvolutionLine = DocEvolutionLine.INVALID;
            // The one entry is keyed by ToolDataContainer.LanguageCode as read once, when this
            // type is first used; if that language changes later, the sentinel has no text under
            // the new key.
            Dictionary<LanguageCode, DocEvolutionLineText> docEvolutionLineTextDictionary = CreateEvolutionLineTextDictionary(-1);
            DocEvolutionLineEntity docEvolutionLineEntity = new DocEvolutionLineEntity { DocEvolutionLine = docEvolutionLine, DocEvolutionLineTextDictionary = docEvolutionLineTextDictionary };
            INVALID = docEvolutionLineEntity;
        }

        /// <summary>Id</summary>
        [XmlIgnore]
        public override int Id { get { return DocEvolutionLine.EvolutionLineId; } }

        /// <summary>データステータスコード</summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                // Status is not stored on the entity; reads and writes go to the wrapped line, so
                // DocEvolutionLine must be assigned before this property is used.
                return DocEvolutionLine.DataStatusCode;
            }
            set
            {
                DocEvolutionLine.DataStatusCode = value;
            }
        }

        /// <summary>
        /// DocEvolutionLine取得/設定
        /// </summary>
        [XmlIgnore]
        public DocEvolutionLine DocEvolutionLine { get; set; }

        /// <summary>
        /// DocEvolutionLineText辞書取得/設定
        /// </summary>
        [XmlIgnore]
        public Dictionary<LanguageCode, DocEvolutionLineText> DocEvolutionLineTextDictionary { get; set; }

        /// <summary>
        /// 編集済みかどうか
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                // Checks the entity's own flag and the line first, then each language text, and
                // returns true at the first change found; an empty dictionary adds nothing to the
                // check.
                if (base.Modified || DocEvolutionLine.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocEvolutionLineText> kvp in DocEvolutionLineTextDictionary)
                {
                    if (kvp.Value.Modified)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>進化ライン名</summary>
        public string EvolutionLineName
        {
            get
            {
                // The dictionary indexer throws KeyNotFoundException when no text exists for the
                // current tool language.
                DocEvolutionLineText docEvolutionLineText = DocEvolutionLineTextDictionary[ToolDataContainer.LanguageCode];
                String evolutionLineName = docEvolutionLineText.EvolutionLineName;
                return evolutionLineName;
            }
        }

        /// <summary>
        /// TextListに新しいDocEvolutionLineTextを追加
        /// </summary>
        /// <param name="srcLanguageCode">コピー元言語コード</param>
        /// <param name="languageCode">言語コード</param>
        /// <returns>追加したDocEvolutionLineText</returns>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // The source language must already be present; its text is cloned, relabelled with the
            // target language and stored under that key, replacing any text already held for it.
            DocEvolutionLineText docEvolutionLineText = DocEvolutionLineTextDictionary[srcLanguageCode];
            DocEvolutionLineText newDocEvolutionLineText = docEvolutionLineText.Clone() as DocEvolutionLineText;
            newDocEvolutionLineText.LanguageCode = languageCode;
            DocEvolutionLineTextDictionary[languageCode] = newDocEvolutionLineText;

            return newDocEvolutionLineText;
        }

        /// <summary>
        /// 編集済みをリセット
        /// </summary>
        public override void ResetModified()
        {
            // Clears the entity's own flag, then the line's, then each text's, matching the parts
            // that Modified inspects.
            modified = false;
            DocEvolutionLine.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocEvolutionLineText> kvp in DocEvolutionLineTextDictionary)
            {
                kvp.Value.ResetModified();
            }
        }

        /// <summary>比較</summary>
        public int CompareTo(object obj)
        {
            DocEvolutionLineEntity src = obj as DocEvolutionLineEntity;
            // Entities order by evolution line id alone; texts play no part. obj must be a
            // DocEvolutionLineEntity, or the null from the as-cast makes src.Id throw.
            return Id.CompareTo(src.Id);
        }

        /// <summary>クローン</summary>
        public object Clone()
        {
            // Produces a deep copy through the static Copy, so the clone shares no line or text
            // objects with this entity.
            DocEvolutionLineEntity dst = new DocEvolutionLineEntity();
            return Copy(this, dst);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="docEvolutionLineEntity">DocEvolutionLineEntity</param>
        /// <returns>DocEvolutionLineEntity</returns>
        public DocEvolutionLineEntity Copy(DocEvolutionLineEntity docEvolutionLineEntity)
        {
            // This instance is the destination: its line and dictionary are replaced by clones of
            // the argument's.
            return Copy(docEvolutionLineEntity, this);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">DocEvolutionLineEntity</param>
        /// <param name="dst">DocEvolutionLineEntity</param>
        /// <returns>DocEvolutionLineEntity</returns>
        public static DocEvolutionLineEntity Copy(DocEvolutionLineEntity src, DocEvolutionLineEntity dst)
        {
            // A fresh dictionary is filled with a clone of each text under the same key, so later
            // edits to one side's texts do not reach the other.
            Dictionary<LanguageCode, DocEvolutionLineText> docEvolutionLineTextDictionary = new Dictionary<LanguageCode, DocEvolutionLineText>();
            foreach (KeyValuePair<LanguageCode, DocEvolutionLineText> kvp in src.DocEvolutionLineTextDictionary)
            {
                LanguageCode languageCode = kvp.Key;
                DocEvolutionLineText docEvolutionLineText = kvp.Value;
                docEvolutionLineTextDictionary.Add(languageCode, docEvolutionLineText.Clone() as DocEvolutionLineText);
            }
            // The line is cloned as well; dst's previous line and dictionary are replaced
            // outright, not merged, and dst is returned for chaining.
            dst.DocEvolutionLine = src.DocEvolutionLine.Clone() as DocEvolutionLine;
            dst.DocEvolutionLineTextDictionary = docEvolutionLineTextDictionary;

            return dst;
        }

        /// <summary>
        /// 文字列表現
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // The placeholder branch is chosen by comparing with the INVALID sentinel, not by
            // checking the id.
            if (this != INVALID)
            {
                // Example: id 7 whose current-language name is Fire formats as "0007:Fire"; the
                // lookup throws if the current tool language has no text.
                return string.Format("{0:D4}:{1}", Id, DocEvolutionLineTextDictionary[ToolDataContainer.LanguageCode].EvolutionLineName);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// DocEvolutionLineTextDictionary生成
        /// </summary>
        /// <param name="evolutionLineId">進化ラインID</param>
        /// <returns>DocEvolutionLineText辞書</returns>
        private static Dictionary<LanguageCode, DocEvolutionLineText> CreateEvolutionLineTextDictionary(int evolutionLineId)
        {
            // Wraps the list overload with just the current tool language; the static constructor
            // uses it to build the sentinel's single text.
            return CreateEvolutionLineTextDictionary(evolutionLineId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
        }

        /// <summary>
        /// DocEvolutionLineTextDictionary生成
        /// </summary>
        /// <param name="evolutionLineId">進化ラインID</param>
        /// <param name="languageCodeList">言語コード</param>
        /// <returns>DocEvolutionLineText辞書</returns>
        private static Dictionary<LanguageCode, DocEvolutionLineText> CreateEvolutionLineTextDictionary(int evolutionLineId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocEvolutionLineText> docEvolutionLineTextDictionary = new Dictionary<LanguageCode, DocEvolutionLineText>();
            foreach (LanguageCode languageCode in languageCodeList)
            {
                // Each language gets a new text created for the same line id; a language listed
                // twice makes Dictionary.Add throw ArgumentException, and an empty list yields an
                // empty dictionary.
                DocEvolutionLineText docEvolutionLineText = DocEvolutionLineText.Create(evolutionLineId, languageCode);
                docEvolutionLineTextDictionary.Add(languageCode, docEvolutionLineText);
            }
            return docEvolutionLineTextDictionary;
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="evolutionLineId">進化ラインID</param>
        /// <param name="attributeTypeCode">属性タイプコード</param>
        /// <param name="languageCodeList">言語コードリスト</param>
        /// <returns>DocEvolutionLineEntity</returns>
        public static DocEvolutionLineEntity Create(int evolutionLineId, AttributeTypeCode attributeTypeCode, List<LanguageCode> languageCodeList)
        {
            // The line and every text are created with the same evolutionLineId.
            DocEvolutionLine docEvolutionLine = DocEvolutionLine.Create(evolutionLineId, attributeTypeCode);
            Dictionary<LanguageCode, DocEvolutionLineText> docEvolutionLineTextDictionary = CreateEvolutionLineTextDictionary(evolutionLineId, languageCodeList);
            // The initializer assigns DocEvolutionLine before DataStatusCode because the status
            // setter writes through to that line; with the order swapped it would dereference a
            // null line.
            DocEvolutionLineEntity docEvolutionLineEntity = new DocEvolutionLineEntity
            {
                DocEvolutionLine = docEvolutionLine,
                DataStatusCode = DataStatusCode.New,
                DocEvolutionLineTextDictionary = docEvolutionLineTextDictionary
            };
            return docEvolutionLineEntity;
        }

        /// <summary>
        /// DocEvolutionLineEntityリストをセットアップ
        /// </summary>
        /// <param name="docEvolutionLineList">DocEvolutionLineリスト</param>
        /// <param name="docMonsterDashTextDictionary">DocMonsterDashText辞書</param>
        /// <returns>DocEvolutionLineEntityリスト</returns>
        public static List<DocEvolutionLineEntity> SetupEntity(List<DocEvolutionLine> docEvolutionLineList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocEvolutionLineEntity> docEvolutionLineEntityList = new List<DocEvolutionLineEntity>();
            // For each line every language document's full text list is scanned for texts with the
            // same id, so the work grows with the number of lines times the total number of texts.
            foreach (DocEvolutionLine docEvolutionLine in docEvolutionLineList)
            {
                Dictionary<LanguageCode, DocEvolutionLineText> docEvolutionLineTextDictionary = new Dictionary<LanguageCode, DocEvolutionLineText>();

                int docEvolutionLineId = docEvolutionLine.EvolutionLineId;
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = kvp.Value;
                    foreach (DocEvolutionLineText docEvolutionLineText in docMonsterDashText.DocEvolutionLineTextList)
                    {
                        if (docEvolutionLineText.EvolutionLineId == docEvolutionLineId)
                        {
                            // Texts are keyed by their own LanguageCode, not by the outer
                            // dictionary key; two matching texts with the same language, from one
                            // document or from two, make Add throw ArgumentException.
                            docEvolutionLineTextDictionary.Add(docEvolutionLineText.LanguageCode, docEvolutionLineText);
                        }
                    }
                }

                // Status is not set here, so each entity keeps its line's existing status; a line
                // with no matching texts still gets an entity, but with an empty dictionary, so
                // EvolutionLineName and ToString would throw on it.
                DocEvolutionLineEntity docEvolutionLineEntity = new DocEvolutionLineEntity { DocEvolutionLine = docEvolutionLine, DocEvolutionLineTextDictionary = docEvolutionLineTextDictionary };
                docEvolutionLineEntityList.Add(docEvolutionLineEntity);
            }

            return docEvolutionLineEntityList;
        }
    }
}
