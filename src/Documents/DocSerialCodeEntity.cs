/*
 * Joins one DocSerialCode with its per-language DocSerialCodeText documents, keyed by
 * LanguageCode, so they can be edited, copied and checked for changes as one unit. Id and
 * DataStatusCode go to the serial code. Modified and ResetModified cover the entity, the code and
 * every text. SerialCodeName and ToString read the text for the tool's current language. Copy
 * clones the code and each text, whereas SetupEntity assembles entities from loaded lists by
 * matching text ids, without cloning. DocSerialCode and the text dictionary must be set before
 * these members are used.
 */
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents
{
    public class DocSerialCodeEntity : DocBaseEntity, ICloneable, IComparable
    {
        public static DocSerialCodeEntity INVALID;
        /// <summary>
        /// Builds the INVALID entity from DocSerialCode.INVALID and a text set for id -1.
        /// </summary>
        static DocSerialCodeEntity()
        {
            DocSerialCode invalid = DocSerialCode.INVALID;
            // The single text is created for ToolDataContainer.LanguageCode as it stands when the
            // type is first used, so INVALID holds text in that language only.
            Dictionary<LanguageCode, DocSerialCodeText> invalidTextDictionary = CreateSerialCodeTextDictionary(-1);

            DocSerialCodeEntity entity = new DocSerialCodeEntity
            {
                DocSerialCode = invalid,
                DocSerialCodeTextDictionary = invalidTextDictionary,
            };
            INVALID = entity;
        }

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return this.DocSerialCode.SerialCodeId; } }

        // ----------------------------------------
        // DataStatus
        // ----------------------------------------
        public override DataStatusCode DataStatusCode
        {
            // Status is stored on the serial code, not on the entity, so DocSerialCode must be set
            // before this property is used.
            get { return DocSerialCode.DataStatusCode; }
            set { DocSerialCode.DataStatusCode = value; }
        }

        // ----------------------------------------
        // ドキュメント
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public DocSerialCode DocSerialCode { get; set; }

        /// <summary>
        /// One text per language, keyed by the text's language code.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<LanguageCode, DocSerialCodeText> DocSerialCodeTextDictionary { get; set; }
        #endregion

        #region ヘルパープロパティ

        /// <summary>
        /// True if the entity's own flag, the serial code's flag or any text's flag is set. It
        /// stops at the first set flag found.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Modified
        {
            get
            {
                if (base.Modified)
                    return true;

                if (this.DocSerialCode.Modified)
                    return true;

                foreach (var item in this.DocSerialCodeTextDictionary)
                    if (item.Value.Modified)
                        return true;

                return false;
            }
        }

        public string SerialCodeName
        {
            get
            {
                // Uses the Dictionary indexer, so it throws KeyNotFoundException when there is no
                // text for the current tool language.
                var text = DocSerialCodeTextDictionary[ToolDataContainer.LanguageCode];
                var name = text.SerialCodeName;
                return name;
            }
        }

        #endregion

        #region オーバーライド

        // TextDocument 追加処理
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // Seeds the new language from an existing one: the source text is cloned, relabelled
            // and stored. The source language must be present, or the indexer throws.
            DocSerialCodeText srcSerialCodeText = DocSerialCodeTextDictionary[srcLanguageCode];

            DocSerialCodeText dstSerialCodeText = (DocSerialCodeText)srcSerialCodeText.Clone();
            dstSerialCodeText.LanguageCode = languageCode;
            // Indexer assignment replaces any text already held for that language instead of
            // throwing.
            DocSerialCodeTextDictionary[languageCode] = dstSerialCodeText;

            return dstSerialCodeText;
        }

        #endregion

        #region Modified関連メソッド

        /// <summary>
        /// Clears the entity's flag, the serial code's flag and each text's flag, so Modified reads
        /// false afterwards.
        /// </summary>
        public override void ResetModified()
        {
            this.modified = false;
            this.DocSerialCode.ResetModified();
            foreach (var item in this.DocSerialCodeTextDictionary)
            {
                item.Value.ResetModified();
            }
        }

        #endregion

        #region IComparable メンバー

        public int CompareTo(object obj)
        {
            DocSerialCodeEntity other = obj as DocSerialCodeEntity;

            // Compares by Id, which is the wrapped serial code's id.
            return Id.CompareTo(other.Id);
        }

        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            DocSerialCodeEntity newObject = new DocSerialCodeEntity();
            return Copy(this, newObject);
        }

        #endregion

        #region オブジェクトコピー

        public DocSerialCodeEntity Copy(DocSerialCodeEntity docSerialCodeEntity)
        {
            return Copy(docSerialCodeEntity, this);
        }

        /// <summary>
        /// A deep copy: a new dictionary with the same language keys, each value a clone, so dst
        /// shares neither the dictionary nor any text with src.
        /// </summary>
        public static DocSerialCodeEntity Copy(DocSerialCodeEntity src, DocSerialCodeEntity dst)
        {
            // シリアル文言リストDeepCopy
            Dictionary<LanguageCode, DocSerialCodeText> newSerialCodeTextDictionary = new Dictionary<LanguageCode, DocSerialCodeText>();
            foreach (var item in src.DocSerialCodeTextDictionary)
            {
                var languageCodeKey = item.Key;
                var serialCodeTextValue = item.Value;
                newSerialCodeTextDictionary.Add(languageCodeKey, serialCodeTextValue.Clone() as DocSerialCodeText);
            }

            // The serial code is cloned as well, and dst's previous code and dictionary are
            // replaced, not merged.
            dst.DocSerialCode = src.DocSerialCode.Clone() as DocSerialCode;
            dst.DocSerialCodeTextDictionary = newSerialCodeTextDictionary;
            return dst;
        }

        #endregion

        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this != INVALID)
            {
                // Example: id 12 with name "Spring" in the current language prints "0012:Spring".
                // This throws if that language has no text.
                return string.Format(
                    "{0:D4}:{1}",
                    this.DocSerialCode.SerialCodeId,
                    DocSerialCodeTextDictionary[ToolDataContainer.LanguageCode].SerialCodeName);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー

        /// <summary>
        /// Shortcut that creates text for the tool's current language only.
        /// </summary>
        private static Dictionary<LanguageCode, DocSerialCodeText> CreateSerialCodeTextDictionary(int SerialCodeId)
        {
            return CreateSerialCodeTextDictionary(SerialCodeId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
        }

        private static Dictionary<LanguageCode, DocSerialCodeText> CreateSerialCodeTextDictionary(int SerialCodeId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocSerialCodeText> docSerialCodeTextDictionary = new Dictionary<LanguageCode, DocSerialCodeText>();
            foreach (var language in languageCodeList)
            {
                DocSerialCodeText docSerialCodeText = DocSerialCodeText.Create(SerialCodeId, language);
                // Dictionary.Add throws ArgumentException if languageCodeList names the same
                // language twice. An empty list gives an empty dictionary.
                docSerialCodeTextDictionary.Add(language, docSerialCodeText);
            }

            return docSerialCodeTextDictionary;
        }

        /// <summary>
        /// The id is used for both the code and its texts.
        /// </summary>
        public static DocSerialCodeEntity Create(int serialCodeId, List<LanguageCode> languageCodeList)
        {
            DocSerialCode docSerialCode = DocSerialCode.Create(serialCodeId);
            Dictionary<LanguageCode, DocSerialCodeText> docSerialCodeTextDictionary
                = CreateSerialCodeTextDictionary(serialCodeId, languageCodeList);

            // DocSerialCode is assigned first because the DataStatusCode setter writes through it.
            DocSerialCodeEntity docSerialCodeEntity = new DocSerialCodeEntity
            {
                DocSerialCode = docSerialCode,
                DataStatusCode = DataStatusCode.New,
                DocSerialCodeTextDictionary = docSerialCodeTextDictionary,
            };

            return docSerialCodeEntity;
        }

        public static List<DocSerialCodeEntity> SetupEntity(
            List<DocSerialCode> docSerialCodeList,
            Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            // For each serial code, every language's DocMonsterDashText is scanned for texts whose
            // SerialCodeId matches, and those text objects are collected as they are. The work
            // grows as codes times languages times texts.
            var entityList = new List<DocSerialCodeEntity>();
            foreach (var item in docSerialCodeList)
            {
                var textDictionary = new Dictionary<LanguageCode, DocSerialCodeText>();
                var SerialCodeId = item.SerialCodeId;
                foreach (var dict in docMonsterDashTextDictionary)
                {
                    var docMonsterDashText = dict.Value;
                    foreach (var text in docMonsterDashText.DocSerialCodeTextList)
                    {
                        if (text.SerialCodeId == SerialCodeId)
                        {
                            // Keyed by the text's own LanguageCode. Two matching texts with the
                            // same language make Add throw ArgumentException.
                            textDictionary.Add(text.LanguageCode, text);
                        }
                    }
                }
                // A code with no matching text gets an empty dictionary, so its SerialCodeName and
                // ToString would throw until a text is added.
                entityList.Add(
                    new DocSerialCodeEntity
                    {
                        DocSerialCode = item,
                        DocSerialCodeTextDictionary = textDictionary,
                    });
            }
            return entityList;
        }

        #endregion
    }
}
