/*
 * Bundles one DocCourse with its texts keyed by language, so a course and its localised names are
 * handled as one unit. Id and DataStatusCode read from and write to the wrapped DocCourse.
 * Modified is true if the entity, the course or any text is edited, and ResetModified clears all
 * of them. Clone and Copy clone the course and every text into the target. Create makes a new
 * entity with one new text per given language, and SetupEntity pairs loaded courses with matching
 * texts taken from per-language text documents.
 */
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocCourseEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel for no course: it wraps DocCourse.INVALID and holds one text with id -1 for the
        /// tool's current language.
        /// </summary>
        public static DocCourseEntity INVALID = new DocCourseEntity()
        {
            DocCourse = DocCourse.INVALID,
            DocCourseTextDictionary = CreateCourseTextDictionary(-1),
        };

        //------------//
        // Properties //
        //------------//
        [XmlIgnore]
        public override int Id
        {
            get
            {
                return this.DocCourse.CourseId;
            }
        }

        /// <summary>
        /// Forwards to the wrapped course, so DocCourse must be assigned before this is read or
        /// set.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                return this.DocCourse.DataStatusCode;
            }

            set
            {
                this.DocCourse.DataStatusCode = value;
            }
        }

        [XmlIgnore]
        public DocCourse DocCourse
        {
            get; set;
        }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocCourseText> DocCourseTextDictionary
        {
            get; set;
        }

        [XmlIgnore]
        public bool Modified
        {
            get
            {
                // Checked in order: entity, then course, then each text, stopping at the first one
                // that reports an edit.
                if (base.Modified || this.DocCourse.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocCourseText> kvp in DocCourseTextDictionary)
                {
                    if (kvp.Value.Modified)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string CourseName
        {
            get
            {
                // Looks up the text for the tool's current language; if the entity has none, the
                // dictionary indexer throws KeyNotFoundException.
                DocCourseText docCourseText = this.DocCourseTextDictionary[ToolDataContainer.LanguageCode];
                string value = docCourseText.CourseName;
                return value;
            }
        }

        //--------------
        // Constructor.
        //--------------
        public DocCourseEntity()
        {
        }

        //--------------
        // Add new text.
        //--------------
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // The new text starts as a clone of the source language's text with only the language
            // changed, so it serves as a draft. An existing entry for languageCode is replaced,
            // and a missing source language throws KeyNotFoundException.
            DocCourseText srcDocCourseText = this.DocCourseTextDictionary[srcLanguageCode];
            DocCourseText docCourseText = srcDocCourseText.Clone() as DocCourseText;
            docCourseText.LanguageCode = languageCode;

            this.DocCourseTextDictionary[languageCode] = docCourseText;

            return docCourseText;
        }

        //-------------------
        // Reset modified flag.
        //-------------------
        public override void ResetModified()
        {
            // Clears the entity's own flag, then the course's and every text's, so Modified
            // returns false afterwards.
            this.modified = false;
            this.DocCourse.ResetModified();

            foreach (KeyValuePair<LanguageCode, DocCourseText> kvp in this.DocCourseTextDictionary)
            {
                kvp.Value.ResetModified();
            }
        }

        //----------
        // IComparable
        //----------
        public int CompareTo(object obj)
        {
            // Orders by the wrapped course's id; a null argument or one that is not an entity
            // leaves other null and throws.
            DocCourseEntity other = obj as DocCourseEntity;
            return this.Id.CompareTo(other.Id);
        }

        //----------
        // ICloneable
        //----------
        public object Clone()
        {
            DocCourseEntity dstDocCourseEntity = new DocCourseEntity();
            return Copy(this, dstDocCourseEntity);
        }

        //----------
        // Copy.
        //----------
        public DocCourseEntity Copy(DocCourseEntity docCourseEntity)
        {
            return Copy(docCourseEntity, this);
        }

        //----------
        // Copy.
        //----------
        public static DocCourseEntity Copy(DocCourseEntity src, DocCourseEntity dst)
        {
            // dst gets its own dictionary holding new text objects cloned from src. Only DocCourse
            // and the texts are assigned, and dst's status follows its newly cloned course.
            Dictionary<LanguageCode, DocCourseText> dstDocCourseTextDictionary = new Dictionary<LanguageCode, DocCourseText>();

            foreach (KeyValuePair<LanguageCode, DocCourseText> kvp in src.DocCourseTextDictionary)
            {
                LanguageCode languageCode = kvp.Key;
                DocCourseText docCourseText = kvp.Value;
                dstDocCourseTextDictionary.Add(languageCode, docCourseText.Clone() as DocCourseText);
            }

            dst.DocCourse = src.DocCourse.Clone() as DocCourse;
            dst.DocCourseTextDictionary = dstDocCourseTextDictionary;

            return dst;
        }

        //-----------
        // ToString.
        //-----------
        public override string ToString()
        {
            // Every entity except the INVALID sentinel prints as id and name, e.g. 0012:name, with
            // the name in the tool's current language.
            if (this != INVALID)
            {
                return string.Format("{0:D4}:{1}", this.DocCourse.CourseId, this.DocCourseTextDictionary[ToolDataContainer.LanguageCode].CourseName);
            }
            else
            {
                return "--------";
            }
        }

        //-----------//
        // Attribute //
        //-----------//
        private static Dictionary<LanguageCode, DocCourseText> CreateCourseTextDictionary(int courseId)
        {
            // Single-language form used for INVALID: one text for the tool's current language.
            return CreateCourseTextDictionary
            (
                courseId,
                new List<LanguageCode>()
                {
                    ToolDataContainer.LanguageCode,
                }
            );
        }

        private static Dictionary<LanguageCode, DocCourseText> CreateCourseTextDictionary(int courseId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocCourseText> docCourseTextDictionary = new Dictionary<LanguageCode, DocCourseText>();

            // A language listed twice makes Dictionary.Add throw ArgumentException, and an empty
            // list gives an empty dictionary.
            foreach (LanguageCode languageCode in languageCodeList)
            {
                DocCourseText docCourseText = DocCourseText.Create
                (
                    courseId,
                    languageCode
                );

                docCourseTextDictionary.Add(languageCode, docCourseText);
            }

            return docCourseTextDictionary;
        }

        public static DocCourseEntity Create(int courseId, List<LanguageCode> languageCodeList)
        {
            DocCourse docCourse = DocCourse.Create(courseId);
            Dictionary<LanguageCode, DocCourseText> docCourseTextDictionary = CreateCourseTextDictionary(courseId, languageCodeList);

            // Initializers run in order, so DocCourse has to be set before DataStatusCode, whose
            // setter writes through to it.
            DocCourseEntity docCourseEntity = new DocCourseEntity()
            {
                DocCourse = docCourse,
                DataStatusCode = DataStatusCode.New,
                DocCourseTextDictionary = docCourseTextDictionary,
            };

            return docCourseEntity;
        }

        public static List<DocCourseEntity> SetupEntity(List<DocCourse> docCourseList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocCourseEntity> docCourseEntityList = new List<DocCourseEntity>();

            // For each course, every text of every language document is scanned and the texts with
            // a matching CourseId are kept. The key is the text's own LanguageCode, so two matches
            // for one language throw ArgumentException.
            foreach (DocCourse docCourse in docCourseList)
            {
                Dictionary<LanguageCode, DocCourseText> docCourseTextDictionary = new Dictionary<LanguageCode, DocCourseText>();

                int courseId = docCourse.CourseId;
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> kvp in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = kvp.Value;

                    foreach (DocCourseText docCourseText in docMonsterDashText.DocCourseTextList)
                    {
                        if (docCourseText.CourseId == courseId)
                        {
                            docCourseTextDictionary.Add(docCourseText.LanguageCode, docCourseText);
                        }
                    }
                }

                // No status is set here, so the entity reports the loaded course's DataStatusCode.
                // A course with no matching text gets an empty dictionary, on which CourseName and
                // ToString throw.
                DocCourseEntity docCourseEntity = new DocCourseEntity()
                {
                    DocCourse = docCourse,
                    DocCourseTextDictionary = docCourseTextDictionary,
                };

                docCourseEntityList.Add(docCourseEntity);
            }

            return docCourseEntityList;
        }
    }
}
