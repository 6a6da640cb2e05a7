/*
 * Bundles a DocMedalShopItem with its per-language DocMedalShopItemText objects so the item and
 * its names and descriptions are edited, copied and saved as one unit. Id and DataStatusCode read
 * and write through the DocMedalShopItem, Modified is true when the bundle's own flag, the item or
 * any text is set, and ResetModified clears them all. Create makes a new item plus one New text
 * per requested language, and SetupEntity attaches loaded texts from per-language
 * DocMonsterDashText containers to loaded items by matching ids. Copy and Clone give the
 * destination cloned parts in a new dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMedalShopItemEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Built from DocMedalShopItem.INVALID and one text with id -1, in the language
        /// ToolDataContainer.LanguageCode holds at type initialization; it is not rebuilt if the
        /// tool's language changes.
        /// </summary>
        public static DocMedalShopItemEntity INVALID;
        static DocMedalShopItemEntity()
        {
            DocMedalShopItem docMedalShopItem = DocMedalShopItem.INVALID;
            Dictionary<LanguageCode, DocMedalShopItemText> docMedalShopItemTextDictionary = CreateMedalShopItemTextDictionary(-1);

            DocMedalShopItemEntity entity = new DocMedalShopItemEntity
            {
                DocMedalShopItem = docMedalShopItem
                , DocMedalShopItemTextDictionary = docMedalShopItemTextDictionary
            };
            INVALID = entity;
        }

        [XmlIgnore]
        public override int Id
        {
            get
            {
                return DocMedalShopItem.MedalShopItemId;
            }
        }

        /// <summary>
        /// Forwards to the DocMedalShopItem, which therefore has to be set first; Create's
        /// initializer lists it before DataStatusCode.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                return DocMedalShopItem.DataStatusCode;
            }

            set
            {
                DocMedalShopItem.DataStatusCode = value;
            }
        }

        [XmlIgnore]
        public DocMedalShopItem DocMedalShopItem { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocMedalShopItemText> DocMedalShopItemTextDictionary { get; set; }

        /// <summary>
        /// Short-circuits at the first changed part, checking the entity, then the item, then the
        /// texts in dictionary order.
        /// </summary>
        [XmlIgnore]
        public Boolean Modified
        {
            get
            {
                if (base.Modified || DocMedalShopItem.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocMedalShopItemText> pair in DocMedalShopItemTextDictionary)
                {
                    if (pair.Value.Modified)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Name in the tool's current language; without a text for that language the dictionary
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public string MedalShopItemName
        {
            get
            {
                DocMedalShopItemText docMedalShopItemText = this.DocMedalShopItemTextDictionary[ToolDataContainer.LanguageCode];
                string name = docMedalShopItemText.MedalShopItemName;
                return name;
            }
        }

        /// <summary>
        /// Clones the source language's text and relabels it, so the new language starts with a
        /// copy of the source name and description; an existing text for languageCode is
        /// overwritten, and a missing source language throws KeyNotFoundException.
        /// </summary>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            DocMedalShopItemText docMedalShopItemText = DocMedalShopItemTextDictionary[srcLanguageCode];
            DocMedalShopItemText newDocMedalShopItemText = (docMedalShopItemText.Clone() as DocMedalShopItemText);
            newDocMedalShopItemText.LanguageCode = languageCode;
            DocMedalShopItemTextDictionary[languageCode] = newDocMedalShopItemText;
            return newDocMedalShopItemText;
        }

        /// <summary>
        /// Resets the entity's own flag as well as the item's and every text's.
        /// </summary>
        public override void ResetModified()
        {
            modified = false;
            DocMedalShopItem.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocMedalShopItemText> pair in DocMedalShopItemTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }

        /// <summary>
        /// Orders by Id, which is the item's MedalShopItemId.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMedalShopItemEntity entity = obj as DocMedalShopItemEntity;
            return this.Id.CompareTo(entity.Id);
        }

        public object Clone()
        {
            DocMedalShopItemEntity dst = new DocMedalShopItemEntity();
            return Copy(this, dst);
        }

        public DocMedalShopItemEntity Copy(DocMedalShopItemEntity docMedalShopItemEntity)
        {
            return Copy(docMedalShopItemEntity, this);
        }

        /// <summary>
        /// Fills a new dictionary with clones of each source text and clones the item, then swaps
        /// both into dst, replacing whatever dst held, so dst and src no longer share the
        /// dictionary, the item object or any text object.
        /// </summary>
        public static DocMedalShopItemEntity Copy(DocMedalShopItemEntity src, DocMedalShopItemEntity dst)
        {
            Dictionary<LanguageCode, DocMedalShopItemText> docMedalShopItemTextDictionary = new Dictionary<LanguageCode, DocMedalShopItemText>();

            foreach (KeyValuePair<LanguageCode, DocMedalShopItemText> pair in src.DocMedalShopItemTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocMedalShopItemText docMedalShopItemText = pair.Value;
                docMedalShopItemTextDictionary.Add(languageCode, (docMedalShopItemText.Clone() as DocMedalShopItemText));
            }

            dst.DocMedalShopItem = src.DocMedalShopItem.Clone() as DocMedalShopItem;
            dst.DocMedalShopItemTextDictionary = docMedalShopItemTextDictionary;
            return dst;
        }

        public override string ToString()
        {
            if (this != INVALID)
            {
                return string.Format("{0:D4}:{1}", DocMedalShopItem.MedalShopItemId, this.DocMedalShopItemTextDictionary[ToolDataContainer.LanguageCode].MedalShopItemName);
            }
            {
                return "--------";
            }
        }

        private static Dictionary<LanguageCode, DocMedalShopItemText> CreateMedalShopItemTextDictionary(Int32 medalShopItemId)
        {
            List<LanguageCode> languageCodeList = new List<LanguageCode>()
            {
                ToolDataContainer.LanguageCode
            };

            return CreateMedalShopItemTextDictionary(medalShopItemId, languageCodeList);
        }

        /// <summary>
        /// Each text is created New with the given id; an empty list gives an empty dictionary, and
        /// a language listed twice makes Add throw ArgumentException.
        /// </summary>
        private static Dictionary<LanguageCode, DocMedalShopItemText> CreateMedalShopItemTextDictionary(Int32 medalShopItemId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocMedalShopItemText> docMedalShopItemTextDictionary = new Dictionary<LanguageCode, DocMedalShopItemText>();

            foreach (LanguageCode languageCode in languageCodeList)
            {
                DocMedalShopItemText docMedalShopItemText = DocMedalShopItemText.Create(medalShopItemId, languageCode);
                docMedalShopItemTextDictionary.Add(languageCode, docMedalShopItemText);
            }

            return docMedalShopItemTextDictionary;
        }

        /// <summary>
        /// The item and all texts start New, and Medal, Extension and ModelId take the item's
        /// starting values.
        /// </summary>
        public static DocMedalShopItemEntity Create(Int32 medalShopItemId, MedalShopItemTypeCode medalShopItemTypeCode, Int32 extensionLevel, List<LanguageCode> languageCodeList)
        {
            DocMedalShopItem docMedalShopItem = DocMedalShopItem.Create(medalShopItemId, medalShopItemTypeCode, extensionLevel);
            Dictionary<LanguageCode, DocMedalShopItemText> docMedalShopItemTextDictionary = CreateMedalShopItemTextDictionary(medalShopItemId, languageCodeList);

            DocMedalShopItemEntity entity = new DocMedalShopItemEntity
            {
                DocMedalShopItem = docMedalShopItem
                , DataStatusCode = DataStatusCode.New
                , DocMedalShopItemTextDictionary = docMedalShopItemTextDictionary
            };
            return entity;
        }

        /// <summary>
        /// Builds one entity per loaded item by collecting, across all language containers, the
        /// texts whose MedalShopItemId equals the item's, keyed by each text's own language. With
        /// three containers each holding a text for item 12, that item's entity gets three entries;
        /// an item with no texts gets an empty dictionary, on which MedalShopItemName throws. Texts
        /// are shared with the containers, not copied, the item's status is left as loaded, and a
        /// repeated id and language pair throws ArgumentException.
        /// </summary>
        public static List<DocMedalShopItemEntity> SetupEntity(List<DocMedalShopItem> docMedalShopItemList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocMedalShopItemEntity> docMedalShopItemEntityList = new List<DocMedalShopItemEntity>();

            foreach (DocMedalShopItem docMedalShopItem in docMedalShopItemList)
            {
                Dictionary<LanguageCode, DocMedalShopItemText> docMedalShopItemTextDictionary = new Dictionary<LanguageCode, DocMedalShopItemText>();

                Int32 medalShopItemId = docMedalShopItem.MedalShopItemId;

                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;

                    foreach (DocMedalShopItemText docMedalShopItemText in docMonsterDashText.DocMedalShopItemTextList)
                    {
                        if (docMedalShopItemText.MedalShopItemId == medalShopItemId)
                        {
                            docMedalShopItemTextDictionary.Add(docMedalShopItemText.LanguageCode, docMedalShopItemText);
                        }
                    }
                }

                DocMedalShopItemEntity docMedalShopItemEntity = new DocMedalShopItemEntity
                {
                    DocMedalShopItem = docMedalShopItem
                    , DocMedalShopItemTextDictionary = docMedalShopItemTextDictionary
                };
                docMedalShopItemEntityList.Add(docMedalShopItemEntity);
            }

            return docMedalShopItemEntityList;
        }
    }
}
