/*
 * Pairs each mission or monster record with its per-language text records, keyed by LanguageCode,
 * so an editor can treat one id and all its translations as a single entity. The entity classes
 * take their Id and DataStatusCode from the wrapped record. They report Modified when the base
 * flag, the record or any text is modified, and ResetModified clears all of those together.
 * SetupEntity joins loaded records to texts gathered from every language's text document by
 * matching id. Create builds a fresh record plus one text per requested language, all marked New.
 * The text classes keep their id and name in base-class fields, convert themselves to Data rows,
 * and sort by id and then language.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Log;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMissionEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Shared sentinel for "no mission". ToString checks reference identity against it, so only
        /// this exact instance prints dashes, not an equal-looking copy made by Clone.
        /// </summary>
        public static DocMissionEntity INVALID;

        static DocMissionEntity()
        {
            // The sentinel wraps the record's own sentinel and a one-entry text dictionary built
            // for id -1 in whatever ToolDataContainer.LanguageCode is when this static constructor
            // runs.
            DocMission docMission = DocMission.INVALID;

            Dictionary<LanguageCode, DocMissionText> docMissionTextDictionary =
                CreateMissionTextDictionary(-1);

            DocMissionEntity docMissionEntity = new DocMissionEntity
                {
                    DocMission = docMission,
                    DocMissionTextDictionary = docMissionTextDictionary,
                };

            INVALID = docMissionEntity;
        }

        #region DocDashEntity

        /// <summary>
        /// Read-only and taken from the wrapped record, so DocMission must be set before Id,
        /// CompareTo or ToString is used.
        /// </summary>
        [XmlIgnore]
        public override int Id
        {
            get { return this.DocMission.MissionId; }
        }

        /// <summary>
        /// Status lives on the wrapped DocMission, not on this object. Setting it while DocMission
        /// is null throws NullReferenceException, which is why Create assigns DocMission before
        /// DataStatusCode in its initializer.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get { return this.DocMission.DataStatusCode; }
            set { this.DocMission.DataStatusCode = value; }
        }

        #endregion

        [XmlIgnore]
        public DocMission DocMission { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocMissionText> DocMissionTextDictionary { get; set; }

        /// <summary>
        /// Declared without override, so this combined check runs only through a
        /// DocMissionEntity-typed reference; a DocBaseEntity reference reaches the base member
        /// instead. It short-circuits, checking the base flag and the record first and then the
        /// texts until the first modified one.
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                if (base.Modified || this.DocMission.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocMissionText> pair in DocMissionTextDictionary)
                {
                    DocMissionText t = pair.Value;

                    if (t.Modified)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string MissionName
        {
            get
            {
                // Reads the text for the tool's current language. Dictionary's indexer throws
                // KeyNotFoundException when that language has no entry, for example an entity
                // built by SetupEntity with no text in that language.
                DocMissionText docMissionText = DocMissionTextDictionary[ToolDataContainer.LanguageCode];
                string name = docMissionText.MissionName;
                return name;
            }
        }

        public string Desc
        {
            get
            {
                // Same current-language lookup as MissionName, returning that text's description
                // instead.
                DocMissionText docMissionText = DocMissionTextDictionary[ToolDataContainer.LanguageCode];
                string desc = docMissionText.Description;
                return desc;
            }
        }

        /// <summary>
        /// Starts a translation from an existing one: clones the source language's text, relabels
        /// the clone and stores it with the indexer, so an existing entry for languageCode is
        /// replaced rather than rejected. A missing srcLanguageCode throws KeyNotFoundException.
        /// </summary>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            DocMissionText docMissionText = DocMissionTextDictionary[srcLanguageCode];
            DocMissionText newDocMissionText = docMissionText.Clone() as DocMissionText;
            newDocMissionText.LanguageCode = languageCode;
            DocMissionTextDictionary[languageCode] = newDocMissionText;
            return newDocMissionText;
        }

        public override void ResetModified()
        {
            // Clears this object's own flag, then the record's and each text's, so Modified reads
            // false afterward as long as those ResetModified calls clear their flags.
            modified = false;

            this.DocMission.ResetModified();
            foreach (var pair in DocMissionTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }


        /// <summary>
        /// Orders entities by mission id only. obj must be a DocMissionEntity, since the as-cast
        /// yields null otherwise and reading i.Id then throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMissionEntity i = obj as DocMissionEntity;
            return Id.CompareTo(i.Id);
        }

        /// <summary>
        /// Fills a new blank entity through the static Copy.
        /// </summary>
        public object Clone()
        {
            DocMissionEntity docMissionEntity = new DocMissionEntity();
            return Copy(this, docMissionEntity);
        }

        /// <summary>
        /// The argument is the source and this instance is the destination: a.Copy(b) overwrites a
        /// with clones of b's record and texts and returns a.
        /// </summary>
        public DocMissionEntity Copy(DocMissionEntity docMissionEntity)
        {
            return Copy(docMissionEntity, this);
        }

        public static DocMissionEntity Copy(DocMissionEntity src, DocMissionEntity dst)
        {
            // The cloned dictionary is built before dst's references are replaced, so dst gets new
            // record and text objects and shares none with src. Only DocMission and the dictionary
            // are assigned; other state on dst is left as it was.
            Dictionary<LanguageCode, DocMissionText> docMissionTextDictionary = new Dictionary<LanguageCode, DocMissionText>();

            foreach (KeyValuePair<LanguageCode, DocMissionText> pair in src.DocMissionTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocMissionText docMissionText = pair.Value;
                docMissionTextDictionary.Add(languageCode, docMissionText.Clone() as DocMissionText);
            }

            dst.DocMission = src.DocMission.Clone() as DocMission;
            dst.DocMissionTextDictionary = docMissionTextDictionary;
            return dst;
        }



        public override String ToString()
        {
            // Reference comparison with the sentinel. Other entities print the id zero-padded to
            // four digits and the current-language name, e.g. id 7 named Run gives "0007:Run". The
            // lookup throws if the current language has no text.
            if (this != INVALID)
            {
                return String.Format("{0:D4}:{1}",
                                     this.DocMission.MissionId,
                                     this.DocMissionTextDictionary[ToolDataContainer.LanguageCode].MissionName);
            }
            else
            {
                return "--------";
            }
        }



        /// <summary>
        /// Single-language overload, used by the static constructor to give the sentinel one text
        /// in the tool's current language.
        /// </summary>
        static Dictionary<LanguageCode, DocMissionText> CreateMissionTextDictionary(int missionId)
        {
            return CreateMissionTextDictionary(missionId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
        }

        static Dictionary<LanguageCode, DocMissionText> CreateMissionTextDictionary(int missionId,
            List<LanguageCode> languageCodeList)
        {
            // Dictionary.Add throws ArgumentException if languageCodeList repeats a language.
            Dictionary<LanguageCode, DocMissionText> docMissionTextDictionary = new Dictionary<LanguageCode, DocMissionText>();

            foreach (LanguageCode lc in languageCodeList)
            {
                DocMissionText docMissionText = DocMissionText.Create(missionId, lc);
                docMissionTextDictionary.Add(lc, docMissionText);
            }

            return docMissionTextDictionary;
        }

        /// <summary>
        /// 새로운 엔터티 생성
        /// </summary>
        /// <param name="languageCodeList">언어목록</param>
        public static DocMissionEntity Create(int missionId, List<LanguageCode> languageCodeList)
        {
            // The record's status is set to New through the DataStatusCode property in the
            // initializer below, and DocMissionText.Create gives each text New status.
            DocMission docMission = DocMission.Create(missionId);
            Dictionary<LanguageCode, DocMissionText> docMissionTextDictionary =
                CreateMissionTextDictionary(missionId, languageCodeList);

            // Initializer assignments run in the written order, so DocMission must stay ahead of
            // DataStatusCode, whose setter writes through to it.
            DocMissionEntity docMissionEntity = new DocMissionEntity
                {
                    DocMission = docMission,
                    DataStatusCode = DataStatusCode.New,
                    DocMissionTextDictionary = docMissionTextDictionary,
                };

            return docMissionEntity;
        }

        /// <summary>
        /// Scans every language's text document for texts whose MissionId matches each record, so
        /// the cost grows with missions times total texts. Each text is keyed by its own
        /// LanguageCode, not the outer key, and is stored without cloning, so edits through the
        /// entity also change the loaded text lists. Two texts with the same id and language throw
        /// ArgumentException, and a mission with no texts gets an empty dictionary.
        /// </summary>
        public static List<DocMissionEntity> SetupEntity(List<DocMission> docMissionList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocMissionEntity> entityList = new List<DocMissionEntity>();
            foreach (DocMission docMission in docMissionList)
            {
                Dictionary<LanguageCode, DocMissionText> docMissionTextDictionary =
                    new Dictionary<LanguageCode, DocMissionText>();

                int missionId = docMission.MissionId;

                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;
                    foreach (DocMissionText docMissionText in docMonsterDashText.DocMissionTextList)
                    {
                        if (docMissionText.MissionId == missionId)
                        {
                            docMissionTextDictionary.Add(docMissionText.LanguageCode, docMissionText);
                        }
                    }
                }

                // DataStatusCode is not set here, so the entity keeps whatever status the loaded
                // DocMission already carries.
                DocMissionEntity docMissionEntity = new DocMissionEntity { DocMission = docMission, DocMissionTextDictionary = docMissionTextDictionary };
                entityList.Add(docMissionEntity);
            }

            return entityList;
        }
    }

    public class DocMissionText : DocBaseText, ICloneable, IComparable
    {
        public static DocMissionText INVALID;

        static DocMissionText()
        {
            INVALID = new DocMissionText();
            // The sentinel uses id -1 and -1 cast to LanguageCode; C# permits that cast whether or
            // not the enum names such a value.
            DocMissionText docMissionText = new DocMissionText
            {
                MissionId = -1,
                LanguageCode = (LanguageCode)(-1),
            };
            INVALID = docMissionText;
        }

        /// <summary>
        /// Id and MissionId read the same base field _Id.
        /// </summary>
        [XmlIgnore]
        public override int Id
        {
            get { return MissionId; }
        }

        /// <summary>
        /// Builds a new row on every read, with the language stored as its int value, so changes to
        /// the returned row do not flow back into this text.
        /// </summary>
        [XmlIgnore]
        public DataMissionText DataMissionText
        {
            get
            {
                DataMissionText dataMissionText = new DataMissionText
                    {
                        mission_id = MissionId,
                        language = (int)LanguageCode,
                        mission_name = MissionName,
                        description = Description,
                    };
                return dataMissionText;
            }
        }

        public int MissionId
        {
            get { return _Id; }
            set { _Id = value; }
        }


        /// <summary>
        /// Stored in the base Name field.
        /// </summary>
        public string MissionName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// Validity is decided by Validator.isValidId on the id; ToString chooses its output by
        /// this.
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get { return Validator.isValidId(MissionId); }
        }


        /// <summary>
        /// Sorts by mission id, then by LanguageCode order for texts of the same mission, e.g. two
        /// texts of mission 5 are ordered by their language values. obj must be a DocMissionText or
        /// the member access throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMissionText i = obj as DocMissionText;

            int r = MissionId.CompareTo(i.MissionId);
            if (r == 0)
            {
                r = LanguageCode.CompareTo(i.LanguageCode);
            }
            return r;
        }

        public object Clone()
        {
            DocMissionText docMissionText = new DocMissionText();
            return Copy(this, docMissionText);
        }

        /// <summary>
        /// As with the entity, the argument is the source and this instance is overwritten.
        /// </summary>
        public DocMissionText Copy(DocMissionText DocMissionText)
        {
            return Copy(DocMissionText, this);
        }

        public static DocMissionText Copy(DocMissionText src, DocMissionText dst)
        {
            // Copying is delegated to Util.Copy, and its return value is passed back as the
            // result.
            return Util.Copy(src, dst);
        }


        public override String ToString()
        {
            if (IsValid)
            {
                // Id zero-padded to four digits with spaces around the colon, e.g. id 12 gives
                // "0012 : " followed by the name.
                return String.Format("{0:D4} : {1}", MissionId, MissionName);
            }
            else
            {
                return "--------";
            }
        }


        /// <summary>
        /// New texts start with New status; no name or description is set here.
        /// </summary>
        public static DocMissionText Create(int missionId, LanguageCode languageCode)
        {
            DocMissionText docMissionText = new DocMissionText
            {
                DataStatusCode = DataStatusCode.New,
                MissionId = missionId,
                LanguageCode = languageCode,
            };

            return docMissionText;
        }
    }

    public class DocMonsterEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel for "no monster", compared by reference in ToString.
        /// </summary>
        public static DocMonsterEntity INVALID;

        static DocMonsterEntity()
        {
            DocMonster docMonster = DocMonster.INVALID;

            // Unlike the mission sentinel, this overload passes an empty language list, so the
            // sentinel's text dictionary is empty. MonsterName on it would throw
            // KeyNotFoundException, while ToString returns dashes before any lookup.
            Dictionary<LanguageCode, DocMonsterText> docMonsterTextDictionary =
                CreateMonsterTextDictionary(-1);

            DocMonsterEntity docMonsterEntity = new DocMonsterEntity
                {
                    DocMonster = docMonster,
                    DocMonsterTextDictionary = docMonsterTextDictionary,
                };

            INVALID = docMonsterEntity;
        }

        #region DocDashEntity

        [XmlIgnore]
        public override int Id
        {
            get { return this.DocMonster.MonsterId; }
        }

        /// <summary>
        /// As with missions, status is stored on the wrapped DocMonster, so setting it requires
        /// DocMonster to be set first.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get { return this.DocMonster.DataStatusCode; }
            set { this.DocMonster.DataStatusCode = value; }
        }

        #endregion

        [XmlIgnore]
        public DocMonster DocMonster { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocMonsterText> DocMonsterTextDictionary { get; set; }

        [XmlIgnore]
        public bool Modified
        {
            get
            {
                if (base.Modified || this.DocMonster.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocMonsterText> pair in DocMonsterTextDictionary)
                {
                    DocMonsterText t = pair.Value;

                    if (t.Modified)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string MonsterName
        {
            get
            {
                // Current-language lookup that throws KeyNotFoundException when that language is
                // absent.
                DocMonsterText docMonsterText = DocMonsterTextDictionary[ToolDataContainer.LanguageCode];
                string name = docMonsterText.MonsterName;
                return name;
            }
        }

        /// <summary>
        /// Clones the source-language text as the new language's text, replacing any existing entry
        /// for languageCode.
        /// </summary>
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            DocMonsterText docMonsterText = DocMonsterTextDictionary[srcLanguageCode];
            DocMonsterText newDocMonsterText = docMonsterText.Clone() as DocMonsterText;
            newDocMonsterText.LanguageCode = languageCode;
            DocMonsterTextDictionary[languageCode] = newDocMonsterText;
            return newDocMonsterText;
        }

        public override void ResetModified()
        {
            // Clears the entity's own flag, then the record's and every text's.
            modified = false;

            this.DocMonster.ResetModified();
            foreach (var pair in DocMonsterTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }


        /// <summary>
        /// Orders by monster id only; obj must be a DocMonsterEntity.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMonsterEntity i = obj as DocMonsterEntity;
            return Id.CompareTo(i.Id);
        }

        public object Clone()
        {
            DocMonsterEntity docMonsterEntity = new DocMonsterEntity();
            return Copy(this, docMonsterEntity);
        }

        /// <summary>
        /// The argument is the source; this instance receives clones of its record and texts.
        /// </summary>
        public DocMonsterEntity Copy(DocMonsterEntity docMonsterEntity)
        {
            return Copy(docMonsterEntity, this);
        }

        public static DocMonsterEntity Copy(DocMonsterEntity src, DocMonsterEntity dst)
        {
            // The dictionary is filled with clones before dst's references are replaced, so src
            // and dst share no record or text objects.
            Dictionary<LanguageCode, DocMonsterText> docMonsterTextDictionary = new Dictionary<LanguageCode, DocMonsterText>();

            foreach (KeyValuePair<LanguageCode, DocMonsterText> pair in src.DocMonsterTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocMonsterText docMonsterText = pair.Value;
                docMonsterTextDictionary.Add(languageCode, docMonsterText.Clone() as DocMonsterText);
            }

            dst.DocMonster = src.DocMonster.Clone() as DocMonster;
            dst.DocMonsterTextDictionary = docMonsterTextDictionary;
            return dst;
        }



        public override String ToString()
        {
            // For example, id 42 named Slime gives "0042:Slime"; the sentinel prints dashes.
            if (this != INVALID)
            {
                return String.Format("{0:D4}:{1}",
                                     this.DocMonster.MonsterId,
                                     this.DocMonsterTextDictionary[ToolDataContainer.LanguageCode].MonsterName);
            }
            else
            {
                return "--------";
            }
        }



        static Dictionary<LanguageCode, DocMonsterText> CreateMonsterTextDictionary(int monsterId)
        {
            // Empty language list, so the result has no entries.
            return CreateMonsterTextDictionary(monsterId, new List<LanguageCode>());
        }

        static Dictionary<LanguageCode, DocMonsterText> CreateMonsterTextDictionary(int monsterId,
            List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocMonsterText> docMonsterTextDictionary = new Dictionary<LanguageCode, DocMonsterText>();

            foreach (LanguageCode lc in languageCodeList)
            {
                DocMonsterText docMonsterText = DocMonsterText.Create(monsterId, lc);
                docMonsterTextDictionary.Add(lc, docMonsterText);
            }

            return docMonsterTextDictionary;
        }

        /// <summary>
        /// 새로운 엔터티 생성
        /// </summary>
        /// <param name="languageCodeList">언어목록</param>
        public static DocMonsterEntity Create(int monsterId, List<LanguageCode> languageCodeList)
        {
            DocMonster docMonster = DocMonster.Create(monsterId);
            Dictionary<LanguageCode, DocMonsterText> docMonsterTextDictionary =
                CreateMonsterTextDictionary(monsterId, languageCodeList);

            DocMonsterEntity docMonsterEntity = new DocMonsterEntity
                {
                    DocMonster = docMonster,
                    DataStatusCode = DataStatusCode.New,
                    DocMonsterTextDictionary = docMonsterTextDictionary,
                };

            // Written after the entity is built, but docMonster is the same object the entity
            // holds, so the new entity sees these values. A new monster starts with a max level of
            // 1 and speed and stamina bounds of 1.
            docMonster.MaxLevel = 1;
            docMonster.MinLevelSpeed = 1;
            docMonster.MaxLevelSpeed = 1;
            docMonster.MinLevelStamina = 1;
            docMonster.MaxLevelStamina = 1;

            return docMonsterEntity;
        }

        /// <summary>
        /// Same join as the mission version: texts are collected from every language's document by
        /// MonsterId, keyed by their own LanguageCode and shared rather than cloned. Duplicate id
        /// and language pairs throw ArgumentException.
        /// </summary>
        public static List<DocMonsterEntity> SetupEntity(List<DocMonster> docMonsterList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocMonsterEntity> entityList = new List<DocMonsterEntity>();
            foreach (DocMonster docMonster in docMonsterList)
            {
                Dictionary<LanguageCode, DocMonsterText> docMonsterTextDictionary =
                    new Dictionary<LanguageCode, DocMonsterText>();

                int monsterId = docMonster.MonsterId;

                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;
                    foreach (DocMonsterText docMonsterText in docMonsterDashText.DocMonsterTextList)
                    {
                        if (docMonsterText.MonsterId == monsterId)
                        {
                            docMonsterTextDictionary.Add(docMonsterText.LanguageCode, docMonsterText);
                        }
                    }
                }

                // Status stays as loaded on DocMonster.
                DocMonsterEntity docMonsterEntity = new DocMonsterEntity { DocMonster = docMonster, DocMonsterTextDictionary = docMonsterTextDictionary };
                entityList.Add(docMonsterEntity);
            }

            return entityList;
        }
    }

    public class DocMonsterText : DocBaseText, ICloneable, IComparable
    {
        public static DocMonsterText INVALID;

        static DocMonsterText()
        {
            INVALID = new DocMonsterText();
            // Sentinel with id -1 and language -1 cast to LanguageCode.
            DocMonsterText docMonsterText = new DocMonsterText
            {
                MonsterId = -1,
                LanguageCode = (LanguageCode)(-1),
            };
            INVALID = docMonsterText;
        }

        [XmlIgnore]
        public override int Id
        {
            get { return MonsterId; }
        }

        /// <summary>
        /// A new row is built on each read, with the language as its int value.
        /// </summary>
        [XmlIgnore]
        public DataMonsterText DataMonsterText
        {
            get
            {
                DataMonsterText dataMonsterText = new DataMonsterText
                    {
                        monster_id = MonsterId,
                        language = (int)LanguageCode,
                        monster_name = MonsterName,
                        description = Description,
                    };
                return dataMonsterText;
            }
        }

        /// <summary>
        /// Shares _Id with the Id override.
        /// </summary>
        public int MonsterId
        {
            get { return _Id; }
            set { _Id = value; }
        }


        public string MonsterName
        {
            get { return Name; }
            set { Name = value; }
        }

        [XmlIgnore]
        public bool IsValid
        {
            get { return Validator.isValidId(MonsterId); }
        }


        /// <summary>
        /// Sorts by monster id, then by language for texts of the same monster.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMonsterText i = obj as DocMonsterText;

            int r = MonsterId.CompareTo(i.MonsterId);
            if (r == 0)
            {
                r = LanguageCode.CompareTo(i.LanguageCode);
            }
            return r;
        }

        public object Clone()
        {
            DocMonsterText docMonsterText = new DocMonsterText();
            return Copy(this, docMonsterText);
        }

        /// <summary>
        /// The argument is the source; this instance is overwritten.
        /// </summary>
        public DocMonsterText Copy(DocMonsterText DocMonsterText)
        {
            return Copy(DocMonsterText, this);
        }

        public static DocMonsterText Copy(DocMonsterText src, DocMonsterText dst)
        {
            // Delegated to Util.Copy, whose return value becomes the result.
            return Util.Copy(src, dst);
        }


        public override String ToString()
        {
            // Texts failing IsValid print dashes instead of id and name.
            if (IsValid)
            {
                return String.Format("{0:D4} : {1}", MonsterId, MonsterName);
            }
            else
            {
                return "--------";
            }
        }


        /// <summary>
        /// New texts start with New status and only id and language set.
        /// </summary>
        public static DocMonsterText Create(int monsterId, LanguageCode languageCode)
        {
            DocMonsterText docMonsterText = new DocMonsterText
            {
                DataStatusCode = DataStatusCode.New,
                MonsterId = monsterId,
                LanguageCode = languageCode,
            };

            return docMonsterText;
        }
    }

}
