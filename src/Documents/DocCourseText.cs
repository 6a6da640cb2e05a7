/*
 * Holds the name and description of one course in one language, with CourseId kept in the
 * inherited _Id and CourseName in the inherited Name. DataCourseText flattens it into a row that
 * carries the language as its int value. Texts sort by course id, then by language.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Type;
using Gallerex.Sdk.Util;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocCourseText : DocBaseText, ICloneable, IComparable
    {
        public static DocCourseText INVALID;

        //--------------
        // Constructor.
        //--------------
        static DocCourseText()
        {
            INVALID = new DocCourseText();
            // Sentinel text with course id -1 and a language code cast from -1.
            INVALID = new DocCourseText
            {
                CourseId = -1,
                LanguageCode = (LanguageCode)(-1),
            };
        }

        //-----------
        // Get id.
        //-----------
        [XmlIgnore]
        public override int Id
        {
            get
            {
                return CourseId;
            }
        }

        //-----------//
        // for Excel //
        //-----------//
        [XmlIgnore]
        public DataCourseText DataCourseText
        {
            get
            {
                // Built anew on each read from the current values.
                DataCourseText dataCourseText = new DataCourseText()
                {
                    course_id = this.CourseId,
                    language = (int)LanguageCode,
                    course_name = this.CourseName,
                    description = this.Description,
                };

                return dataCourseText;
            }
        }

        //------------//
        // Properties //
        //------------//
        public int CourseId
        {
            get
            {
                return this._Id;
            }

            set
            {
                this._Id = value;
            }
        }

        public string CourseName
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                // Validity rests on CourseId alone, so a text with a valid id but an undefined
                // language still counts as valid.
                return Validator.isValidId(CourseId);
            }
        }

        //----------
        // IComparable
        //----------
        public int CompareTo(object obj)
        {
            DocCourseText other = obj as DocCourseText;
            // Texts of the same course sort by the numeric value of their LanguageCode. A null
            // argument, or one that is not a DocCourseText, throws.
            int result = CourseId.CompareTo(other.CourseId);
            if (result == 0)
            {
                result = LanguageCode.CompareTo(other.LanguageCode);
            }

            return result;
        }

        //----------
        // ICloneable
        //----------
        public object Clone()
        {
            DocCourseText dstDocCourseText = new DocCourseText();
            return Copy(this, dstDocCourseText);
        }

        //----------
        // Copy.
        //----------
        public DocCourseText Copy(DocCourseText docCourseText)
        {
            return Copy(docCourseText, this);
        }

        //----------
        // Copy.
        //----------
        public static DocCourseText Copy(DocCourseText src, DocCourseText dst)
        {
            // Clone uses this to fill a new instance, and the instance overload copies another
            // text into this one.
            return Util.Copy(src, dst);
        }

        //-----------
        // ToString.
        //-----------
        public override string ToString()
        {
            if (IsValid)
            {
                // Prints e.g. 0012 : name.
                return string.Format("{0:D4} : {1}", this.CourseId,this.CourseName);
            }
            else
            {
                return "--------";
            }
        }

        //-----------//
        // Attribute //
        //-----------//
        public static DocCourseText Create(int CourseId, LanguageCode languageCode)
        {
            // New texts start with New status and an empty name.
            DocCourseText docCourseText = new DocCourseText
            {
                DataStatusCode = DataStatusCode.New,
                CourseId = CourseId,
                LanguageCode = languageCode,
            };

            return docCourseText;
        }
    }
}
