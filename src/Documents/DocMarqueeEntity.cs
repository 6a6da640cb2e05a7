/*
 * Pairs one marquee record, a DocMarquee, with its per-language DocMarqueeText objects keyed by
 * LanguageCode, and treats them as one editable unit. Id and DataStatusCode forward to the
 * DocMarquee, Modified is true if any part changed, and ResetModified clears every part. Create
 * builds a new marquee with one text per requested language, while SetupEntity groups already
 * loaded marquees with the texts found for them in per-language DocMonsterDashText containers.
 * Copy and Clone give the destination its own cloned DocMarquee and freshly cloned texts in a new
 * dictionary.
 */
using System;
using System.Collections.Generic;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMarqueeEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Placeholder built from DocMarquee.INVALID and a single text with marquee id -1, in the
        /// language ToolDataContainer.LanguageCode holds when this type is first initialized; a
        /// later change of that language does not add a text for the new one.
        /// </summary>
        public static DocMarqueeEntity INVALID;
        static DocMarqueeEntity()
        {
            DocMarquee docMarquee = DocMarquee.INVALID;
            Dictionary<LanguageCode, DocMarqueeText> docMarqueeTextDictionary = CreateMarqueeTextDictionary(-1);

            DocMarqueeEntity entity = new DocMarqueeEntity
            {
                DocMarquee = docMarquee
                , DocMarqueeTextDictionary = docMarqueeTextDictionary
            };
            INVALID = entity;
        }

        [XmlIgnore]
        public override int Id
        {
            get
            {
                return DocMarquee.MarqueeId;
            }
        }

        /// <summary>
        /// Stored on the DocMarquee rather than here, so DocMarquee must be assigned before this
        /// setter runs, which is why Create's initializer lists DocMarquee first.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                return DocMarquee.DataStatusCode;
            }

            set
            {
                DocMarquee.DataStatusCode = value;
            }
        }

        [XmlIgnore]
        public DocMarquee DocMarquee { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocMarqueeText> DocMarqueeTextDictionary { get; set; }

        /// <summary>
        /// Checks the entity's own flag, then the DocMarquee, then each text, and stops at the
        /// first one that is set.
        /// </summary>
        [XmlIgnore]
        public Boolean Modified
        {
            get
            {
                if (base.Modified || DocMarquee.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocMarqueeText> pair in DocMarqueeTextDictionary)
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
        /// Reads the text for the tool's current language; the dictionary indexer throws
        /// KeyNotFoundException when no text exists for it.
        /// </summary>
        [XmlIgnore]
        public string MarqueeName
        {
            get
            {
                DocMarqueeText docMarqueeText = this.DocMarqueeTextDictionary[ToolDataContainer.LanguageCode];
                string name = docMarqueeText.MarqueeName;
                return name;
            }
        }

        /// <summary>
        /// Seeds a new language by cloning the srcLanguageCode text and relabelling the copy, so it
        /// starts with the source's name and message. An existing entry for languageCode is
        /// replaced, and a missing source language throws KeyNotFoundException.
        /// </summary>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            DocMarqueeText docMarqueeText = DocMarqueeTextDictionary[srcLanguageCode];
            DocMarqueeText newDocMarqueeText = (docMarqueeText.Clone() as DocMarqueeText);
            newDocMarqueeText.LanguageCode = languageCode;
            DocMarqueeTextDictionary[languageCode] = newDocMarqueeText;
            return newDocMarqueeText;
        }

        /// <summary>
        /// Clears the flags at all three levels so that Modified reads false afterwards.
        /// </summary>
        public override void ResetModified()
        {
            modified = false;
            DocMarquee.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocMarqueeText> pair in DocMarqueeTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }

        public int CompareTo(object obj)
        {
            DocMarqueeEntity entity = obj as DocMarqueeEntity;
            return this.Id.CompareTo(entity.Id);
        }

        public object Clone()
        {
            DocMarqueeEntity dst = new DocMarqueeEntity();
            return Copy(this, dst);
        }

        public DocMarqueeEntity Copy(DocMarqueeEntity docMarqueeEntity)
        {
            return Copy(docMarqueeEntity, this);
        }

        /// <summary>
        /// Builds a new dictionary of cloned texts and assigns a clone of the DocMarquee, so dst
        /// ends up sharing neither the dictionary, the marquee object nor any text object with src;
        /// dst's previous texts are dropped, not merged.
        /// </summary>
        public static DocMarqueeEntity Copy(DocMarqueeEntity src, DocMarqueeEntity dst)
        {
            Dictionary<LanguageCode, DocMarqueeText> docMarqueeTextDictionary = new Dictionary<LanguageCode, DocMarqueeText>();

            foreach (KeyValuePair<LanguageCode, DocMarqueeText> pair in src.DocMarqueeTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocMarqueeText docMarqueeText = pair.Value;
                docMarqueeTextDictionary.Add(languageCode, (docMarqueeText.Clone() as DocMarqueeText));
            }

            dst.DocMarquee = (src.DocMarquee.Clone() as DocMarquee);
            dst.DocMarqueeTextDictionary = docMarqueeTextDictionary;
            return dst;
        }

        public override string ToString()
        {
            if (this != INVALID)
            {
                return string.Format("{0:D4}:{1}", DocMarquee.MarqueeId, this.DocMarqueeTextDictionary[ToolDataContainer.LanguageCode].MarqueeName);
            }
            {
                return "--------";
            }
        }

        private static Dictionary<LanguageCode, DocMarqueeText> CreateMarqueeTextDictionary(Int32 marqueeId)
        {
            List<LanguageCode> languageCodeList = new List<LanguageCode>()
            {
                ToolDataContainer.LanguageCode
            };

            return CreateMarqueeTextDictionary(marqueeId, languageCodeList);
        }

        /// <summary>
        /// Each text comes from DocMarqueeText.Create and starts New; an empty list gives an empty
        /// dictionary, and a language listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private static Dictionary<LanguageCode, DocMarqueeText> CreateMarqueeTextDictionary(Int32 marqueeId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocMarqueeText> docMarqueeTextDictionary = new Dictionary<LanguageCode, DocMarqueeText>();

            foreach (LanguageCode languageCode in languageCodeList)
            {
                DocMarqueeText docMarqueeText = DocMarqueeText.Create(marqueeId, languageCode);
                docMarqueeTextDictionary.Add(languageCode, docMarqueeText);
            }

            return docMarqueeTextDictionary;
        }

        /// <summary>
        /// The DocMarquee and every text start New, and each text carries marqueeId.
        /// </summary>
        public static DocMarqueeEntity Create(Int32 marqueeId, List<LanguageCode> languageCodeList)
        {
            DocMarquee docMarquee = DocMarquee.Create(marqueeId);
            Dictionary<LanguageCode, DocMarqueeText> docMarqueeTextDictionary = CreateMarqueeTextDictionary(marqueeId, languageCodeList);

            DocMarqueeEntity entity = new DocMarqueeEntity
            {
                DocMarquee = docMarquee
                , DataStatusCode = DataStatusCode.New
                , DocMarqueeTextDictionary = docMarqueeTextDictionary
            };
            return entity;
        }

        /// <summary>
        /// For each marquee, scans every language container's DocMarqueeTextList and keeps the
        /// texts whose MarqueeId matches, keyed by each text's own LanguageCode. For marquee 3 with
        /// two containers each holding one text for id 3, the entity gets a two-entry dictionary;
        /// with no match it gets an empty one. The texts are the loaded objects, not copies, the
        /// status is left as loaded, and a second text with the same id and language makes Add
        /// throw ArgumentException.
        /// </summary>
        public static List<DocMarqueeEntity> SetupEntity(List<DocMarquee> docMarqueeList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocMarqueeEntity> docMarqueeEntityList = new List<DocMarqueeEntity>();

            foreach (DocMarquee docMarquee in docMarqueeList)
            {
                Dictionary<LanguageCode, DocMarqueeText> docMarqueeTextDictionary = new Dictionary<LanguageCode, DocMarqueeText>();

                Int32 marqueeId = docMarquee.MarqueeId;

                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;

                    foreach (DocMarqueeText docMarqueeText in docMonsterDashText.DocMarqueeTextList)
                    {
                        if (docMarqueeText.MarqueeId == marqueeId)
                        {
                            docMarqueeTextDictionary.Add(docMarqueeText.LanguageCode, docMarqueeText);
                        }
                    }
                }

                DocMarqueeEntity docMarqueeEntity = new DocMarqueeEntity
                {
                    DocMarquee = docMarquee
                    , DocMarqueeTextDictionary = docMarqueeTextDictionary
                };
                docMarqueeEntityList.Add(docMarqueeEntity);
            }

            return docMarqueeEntityList;
        }
    }
}
