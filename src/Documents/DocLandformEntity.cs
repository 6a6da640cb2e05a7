/*
 * Groups one DocLandform with its per-language DocLandformText objects so that a landform and its
 * names can be handled as one unit. Id and DataStatusCode delegate to the landform. Modified and
 * ResetModified cover the entity, the landform and every text. LandformName and ToString pick the
 * text for ToolDataContainer.LanguageCode. Create builds a new landform with one text per
 * language. SetupEntity pairs loaded landforms with matching texts gathered from per-language
 * DocMonsterDashText collections. Copy gives the destination its own dictionary of cloned texts.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.MonsterDash.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocLandformEntity : DocBaseEntity, ICloneable, IComparable
    {
        public static DocLandformEntity INVALID;

        static DocLandformEntity()
        {
            // INVALID reuses the DocLandform.INVALID instance itself. Its single text is keyed by
            // whatever tool language is current when this type is first initialized.
            DocLandform docLandform = DocLandform.INVALID;
            Dictionary<LanguageCode, DocLandformText> docLandformTextDictionary = CreateLandformTextDictionary(Validator.INVALID_ID);

            DocLandformEntity DocLandformEntity = new DocLandformEntity
            {
                DocLandform = docLandform,
                DocLandformTextDictionary = docLandformTextDictionary
            };

            INVALID = DocLandformEntity;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return DocLandform.LandformId; } }

        /// <summary>
        /// 状態コードを取得・設定する
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                // The status lives on the landform, so the entity and its landform always report
                // the same code.
                return DocLandform.DataStatusCode;
            }
            set
            {
                // Writes through to the landform, so DocLandform has to be assigned before any
                // status is set.
                DocLandform.DataStatusCode = value;
            }
        }

        /// <summary>
        /// 地形のドキュメントを取得する
        /// </summary>
        [XmlIgnore]
        public DocLandform DocLandform
        {
            get;
            set;
        }

        /// <summary>
        /// 地形テキストのドキュメント辞書を取得・設定する
        /// </summary>
        [XmlIgnore]
        public Dictionary<LanguageCode, DocLandformText> DocLandformTextDictionary
        {
            get;
            set;
        }

        /// <summary>
        /// 更新済みかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                // Checks the entity's own flag and the landform first, then each text, and returns
                // at the first change found; with an empty dictionary only the first two checks
                // remain.
                if (base.Modified || DocLandform.Modified)
                {
                    return true;
                }
                else
                {
                    foreach (KeyValuePair<LanguageCode, DocLandformText> kvp in DocLandformTextDictionary)
                    {
                        if (kvp.Value.Modified)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        #region プロパティ

        /// <summary>
        /// 地形名を取得する
        /// </summary>
        public string LandformName
        {
            get
            {
                // The Dictionary indexer throws KeyNotFoundException when this entity has no text
                // for the current tool language.
                DocLandformText docLandformText = DocLandformTextDictionary[ToolDataContainer.LanguageCode];

                string name = docLandformText.LandformName;

                return name;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 地形テキストを追加する
        /// </summary>
        /// <param name="srcLanguageCode">複製対象の言語コード</param>
        /// <param name="languageCode">言語コード</param>
        /// <returns></returns>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // srcLanguageCode must already be in the dictionary or the indexer throws. An existing
            // entry for languageCode is overwritten rather than rejected.
            DocLandformText docLandformText = DocLandformTextDictionary[srcLanguageCode];

            DocLandformText newDocLandformText = docLandformText.Clone() as DocLandformText;

            // The clone keeps the source's id, name and other text values, and only its language
            // changes; copying from language A to B gives B the same name text as A until it is
            // edited.
            newDocLandformText.LanguageCode = languageCode;

            DocLandformTextDictionary[languageCode] = newDocLandformText;

            return newDocLandformText;
        }

        /// <summary>
        /// 状態をリセットする
        /// </summary>
        public override void ResetModified()
        {
            // Clears the entity's own flag, then the landform's and each text's, so Modified reads
            // false until the next edit.
            modified = false;
            DocLandform.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocLandformText> kvp in DocLandformTextDictionary)
            {
                kvp.Value.ResetModified();
            }
        }
        #endregion

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocLandformEntity other = obj as DocLandformEntity;

            // Orders by the landform's id, since Id delegates to DocLandform.
            return Id.CompareTo(other.Id);
        }

        #endregion

        #region ICloneable メンバ

        public object Clone()
        {
            DocLandformEntity docLandformEntity = new DocLandformEntity();

            return Copy(this, docLandformEntity);
        }

        public DocLandformEntity Copy(DocLandformEntity docLandformEntity)
        {
            return Copy(docLandformEntity, this);
        }

        public static DocLandformEntity Copy(DocLandformEntity src, DocLandformEntity dst)
        {
            // The destination gets a new dictionary filled with per-text clones, so adding or
            // replacing entries on one entity does not change the other's dictionary.
            Dictionary<LanguageCode, DocLandformText> dstDocLandformTextDictionary = new Dictionary<LanguageCode, DocLandformText>();

            foreach (KeyValuePair<LanguageCode, DocLandformText> kvp in src.DocLandformTextDictionary)
            {
                LanguageCode languageCode = kvp.Key;
                DocLandformText docLandformText = kvp.Value;
                dstDocLandformTextDictionary.Add(languageCode, docLandformText.Clone() as DocLandformText);
            }

            // dst's landform is replaced by a clone of src's; it is not shared by reference.
            dst.DocLandform = src.DocLandform.Clone() as DocLandform;
            dst.DocLandformTextDictionary = dstDocLandformTextDictionary;

            return dst;
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            // Compares against the INVALID placeholder; any other entity must have a text for the
            // current tool language, or formatting its name throws.
            if (this != INVALID)
            {
                // Id 3 named N gives "0003:N", without the spaces that the text documents put
                // around the colon.
                return string.Format("{0:D4}:{1}", DocLandform.LandformId, this.DocLandformTextDictionary[ToolDataContainer.LanguageCode].LandformName);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region static メソッド

        private static Dictionary<LanguageCode, DocLandformText> CreateLandformTextDictionary(int landformId)
        {
            // Single-language form used for INVALID, with the current tool language as the only
            // key.
            return CreateLandformTextDictionary(landformId, new List<LanguageCode>() { ToolDataContainer.LanguageCode });
        }

        private static Dictionary<LanguageCode, DocLandformText> CreateLandformTextDictionary(int landformId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocLandformText> docLandformTextDictionary = new Dictionary<LanguageCode, DocLandformText>();

            foreach (LanguageCode languageCode in languageCodeList)
            {
                DocLandformText docLandformText = DocLandformText.Create(landformId, languageCode);
                // Dictionary.Add throws ArgumentException on a repeated language; that is the
                // failure Create's summary describes.
                docLandformTextDictionary.Add(languageCode, docLandformText);
            }

            return docLandformTextDictionary;
        }

        /// <summary>
        /// Creates the landform and one text for each listed language, all in New status. A
        /// duplicate language in the list throws ArgumentException.
        /// </summary>
        public static DocLandformEntity Create(int landformId, List<LanguageCode> languageCodeList)
        {
            DocLandform docLandform = DocLandform.Create(landformId);
            Dictionary<LanguageCode, DocLandformText> docLandformTextDictionary = CreateLandformTextDictionary(landformId, languageCodeList);

            // DocLandform comes first in this initializer because the DataStatusCode setter writes
            // through to it.
            DocLandformEntity docLandformEntity = new DocLandformEntity
            {
                DocLandform = docLandform,
                DataStatusCode = DataStatusCode.New,
                DocLandformTextDictionary = docLandformTextDictionary
            };

            return docLandformEntity;
        }


        /// <summary>
        /// For each landform, scans every language's DocMonsterDashText for texts with the same id
        /// and keys them by the text's own LanguageCode, not by the outer dictionary key. Each
        /// entity keeps the status already on its landform.
        /// </summary>
        public static List<DocLandformEntity> SetupEntity(List<DocLandform> docLandformList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocLandformEntity> docLandformEntityList = new List<DocLandformEntity>();

            foreach (DocLandform docLandform in docLandformList)
            {
                Dictionary<LanguageCode, DocLandformText> docLandformTextDictionary = new Dictionary<LanguageCode, DocLandformText>();

                int landformId = docLandform.LandformId;

                // 地形テキスト辞書
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = kvp.Value;

                    foreach (DocLandformText docLandformText in docMonsterDashText.DocLandformTextList)
                    {
                        if (docLandformText.LandformId == landformId)
                        {
                            // Add throws ArgumentException if two matching texts share a language,
                            // for example when the same text appears in two collections. A
                            // language with no matching text is simply absent, and LandformName
                            // then throws for it.
                            docLandformTextDictionary.Add(docLandformText.LanguageCode, docLandformText);
                        }
                    }
                }

                // The landform and text objects from the inputs are used directly, not cloned, so
                // edits through the entity change those same objects.
                DocLandformEntity docLandformEntity = new DocLandformEntity
                {
                    DocLandform = docLandform,
                    DocLandformTextDictionary = docLandformTextDictionary
                };

                docLandformEntityList.Add(docLandformEntity);
            }

            return docLandformEntityList;
        }
        #endregion
    }
}
