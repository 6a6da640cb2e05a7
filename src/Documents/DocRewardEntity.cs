/*
 * Bundles one DocReward with its per-language DocRewardText entries so a reward and its names are
 * edited together. Id and DataStatusCode pass through to the DocReward. Modified is true if the
 * entity, the reward or any text is modified, and ResetModified clears all of them. Copy builds a
 * fresh dictionary of cloned texts and a cloned reward. SetupEntity assembles entities from loaded
 * rewards by matching texts on RewardId and does not clone them.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {

    /// <summary>
    /// Lookups by the tool's current language go through a Dictionary indexer, so they throw
    /// KeyNotFoundException when that language has no entry.
    /// </summary>
    public class DocRewardEntity : DocBaseEntity, ICloneable, IComparable {

        /// <summary>
        /// 無効なデータを示す静的オブジェクト.
        /// </summary>
        public static DocRewardEntity INVALID;

        /// <summary>
        /// Reuses the shared DocReward.INVALID instance and builds one text for whatever
        /// ToolDataContainer.LanguageCode holds when the type is first used.
        /// </summary>
        static DocRewardEntity() {
            DocReward docReward = DocReward.INVALID;
            Dictionary<LanguageCode, DocRewardText> docRewardTextDictionary = CreateRewardTextDictionary(-1);

            DocRewardEntity docRewardEntity = new DocRewardEntity();
            docRewardEntity.DocReward = docReward;
            docRewardEntity.DocRewardTextDictionary = docRewardTextDictionary;

            INVALID = docRewardEntity;
        }

        [XmlIgnore()]
        public override int Id {
            get {
                return DocReward.RewardId;
            }
        }

        /// <summary>
        /// The entity keeps no status of its own: reading or writing it acts on DocReward, which
        /// must be set first.
        /// </summary>
        public override DataStatusCode DataStatusCode {
            get {
                return this.DocReward.DataStatusCode;
            }
            set {
                this.DocReward.DataStatusCode = value;
            }
        }

        [XmlIgnore()]
        public DocReward DocReward {
            get;
            set;
        }

        [XmlIgnore()]
        public Dictionary<LanguageCode, DocRewardText> DocRewardTextDictionary {
            get;
            set;
        }
        /// <summary>
        /// Checks the entity's own flag, then the reward, then each text, and returns on the first
        /// one that is set.
        /// </summary>
        [XmlIgnore()]
        public bool Modified {
            get {
                if (base.Modified == true || this.DocReward.Modified == true) {
                    return true;
                }

                foreach (var pair in this.DocRewardTextDictionary) {
                    var docRewardText = pair.Value;
                    if (docRewardText.Modified == true) {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Name in the tool's current language; throws if that language has no text.
        /// </summary>
        public string RewardName {
            get {
                DocRewardText docRewardText = DocRewardTextDictionary[ToolDataContainer.LanguageCode];
                string rewardName = docRewardText.RewardName;

                return rewardName;
            }
        }

        /// <summary>
        /// Assigning through the indexer overwrites any existing text for languageCode instead of
        /// failing. The copy keeps the source language's name and description until it is edited.
        /// </summary>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode) {
            DocRewardText srcText = this.DocRewardTextDictionary[srcLanguageCode];
            var cloneText = srcText.Clone() as DocRewardText;
            cloneText.LanguageCode = languageCode;

            this.DocRewardTextDictionary[languageCode] = cloneText;

            return cloneText;
        }

        /// <summary>
        /// Clears exactly the flags that Modified reads, so Modified is false right afterwards.
        /// </summary>
        public override void ResetModified() {
            this.modified = false;
            this.DocReward.ResetModified();
            foreach (var pair in DocRewardTextDictionary) {
                pair.Value.ResetModified();
            }
        }

        /// <summary>
        /// Orders by reward ID; obj must be a DocRewardEntity.
        /// </summary>
        public int CompareTo(object obj) {
            DocRewardEntity DocRewardEntity = obj as DocRewardEntity;
            return this.Id.CompareTo(DocRewardEntity.Id);
        }


        public object Clone() {
            DocRewardEntity clone = new DocRewardEntity();
            return Copy(this, clone);
        }

        public DocRewardEntity Copy(DocRewardEntity docRewardEntity) {
            return Copy(docRewardEntity, this);
        }

        /// <summary>
        /// Only DocReward and DocRewardTextDictionary are assigned on dst, each as a clone, so
        /// editing the copy leaves src untouched. dst's previous dictionary is replaced rather than
        /// merged.
        /// </summary>
        public static DocRewardEntity Copy(DocRewardEntity src, DocRewardEntity dst) {
            Dictionary<LanguageCode, DocRewardText> docRewardTextDictionary = new Dictionary<LanguageCode, DocRewardText>();
            foreach (var pair in src.DocRewardTextDictionary) {
                LanguageCode languageCode = pair.Key;
                DocRewardText docRewardText = pair.Value;

                docRewardTextDictionary.Add(languageCode, (docRewardText.Clone() as DocRewardText));
            }

            dst.DocReward = src.DocReward.Clone() as DocReward;
            dst.DocRewardTextDictionary = docRewardTextDictionary;

            return dst;
        }

        /// <summary>
        /// Compares by reference, so only the INVALID instance itself prints dashes. Any other
        /// entity prints e.g. "0012:" followed by the current-language name.
        /// </summary>
        public override string ToString() {
            if (this != INVALID) {
                return string.Format("{0:D4}:{1}", this.DocReward.RewardId, DocRewardTextDictionary[ToolDataContainer.LanguageCode].RewardName);

            } else {
                return "--------";
            }
        }

        private static Dictionary<LanguageCode, DocRewardText> CreateRewardTextDictionary(int rewardId) {
            return CreateRewardTextDictionary(rewardId, new List<LanguageCode>() { ToolDataContainer.LanguageCode });
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if languageCodeList repeats a language.
        /// </summary>
        private static Dictionary<LanguageCode, DocRewardText> CreateRewardTextDictionary(int rewardId, List<LanguageCode> languageCodeList) {
            Dictionary<LanguageCode, DocRewardText> docRewardTextDictionary = new Dictionary<LanguageCode, DocRewardText>();

            foreach (var languageCode in languageCodeList) {
                DocRewardText docRewardText = DocRewardText.Create(rewardId, languageCode);
                docRewardTextDictionary.Add(languageCode, docRewardText);
            }

            return docRewardTextDictionary;
        }

        /// <summary>
        /// Every part starts as New: DocReward.Create and DocRewardText.Create set it, and the
        /// entity's DataStatusCode setter writes it again to the same DocReward.
        /// </summary>
        public static DocRewardEntity Create(int rewardId, List<LanguageCode> languageCodeList) {
            DocReward docReward = DocReward.Create(rewardId);
            Dictionary<LanguageCode, DocRewardText> docRewardTextDictionary = CreateRewardTextDictionary(rewardId, languageCodeList);

            DocRewardEntity docRewardEntity = new DocRewardEntity();
            docRewardEntity.DocReward = docReward;
            docRewardEntity.DataStatusCode = DataStatusCode.New;
            docRewardEntity.DocRewardTextDictionary = docRewardTextDictionary;

            return docRewardEntity;
        }

        /// <summary>
        /// Output keeps the order of docRewardList. A reward whose ID matches no text gets an empty
        /// dictionary, and RewardName and ToString then throw for it.
        /// </summary>
        public static List<DocRewardEntity> SetupEntity(List<DocReward> docRewardList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary) {
            List<DocRewardEntity> docRewardEntityList = new List<DocRewardEntity>();

            foreach (var docReward in docRewardList) {
                Dictionary<LanguageCode, DocRewardText> docRewardTextDictionary = new Dictionary<LanguageCode, DocRewardText>();
                int rewardId = docReward.RewardId;

                // Scans every text list of every language for each reward, so the work grows with
                // rewards times texts. The matched texts are the same objects as in the source
                // lists, not copies.
                foreach (var pair in docMonsterDashTextDictionary) {
                    DocMonsterDashText docMonsterDashText = pair.Value;
                    foreach (var docRewardText in docMonsterDashText.DocRewardTextList) {
                        if (docRewardText.RewardId == rewardId) {
                            // Two matching texts with the same LanguageCode make Add throw
                            // ArgumentException.
                            docRewardTextDictionary.Add(docRewardText.LanguageCode, docRewardText);
                        }
                    }
                }

                DocRewardEntity docRewardEntity = new DocRewardEntity();
                docRewardEntity.DocReward = docReward;
                docRewardEntity.DocRewardTextDictionary = docRewardTextDictionary;

                docRewardEntityList.Add(docRewardEntity);
            }

            return docRewardEntityList;
        }
    }
}
