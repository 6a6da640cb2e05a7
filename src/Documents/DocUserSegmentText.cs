/*
 * Represents one user segment's text in one language as an editable document. The segment id and
 * display name are stored in the inherited _Id and Name, and language, description and data status
 * are inherited as well. Documents sort by segment id and then by language, copy through
 * Util.Copy, and produce a new DataUserSegmentText row when asked. INVALID is a shared sentinel
 * with id -1 and LanguageCode.INVALID.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using System;

namespace Gallerex.MonsterDash.Documents {

    public class DocUserSegmentText : DocBaseText, System.ICloneable, System.IComparable {

        public static DocUserSegmentText INVALID;

        static DocUserSegmentText() {
            INVALID = new DocUserSegmentText();
            // The sentinel ends up with id -1, so CompareTo places it before any segment with a
            // non-negative id.
            INVALID = new DocUserSegmentText {
                UserSegmentId = -1,
                LanguageCode = LanguageCode.INVALID
            };
        }

        //---------------------------------------------------------

        [System.Xml.Serialization.XmlIgnore]
        public override int Id => UserSegmentId;

        /// <summary>
        /// Builds a new data row on every read, copying id, name and description and casting the
        /// language code to int. Edits to the returned row do not flow back into this document.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DataUserSegmentText DataUserSegmentText => new DataUserSegmentText() {
            user_segment_id = UserSegmentId,
            language = (int)LanguageCode,
            user_segment_name = UserSegmentName,
            description = Description,
        };

        //---------------------------------------------------------

        public int UserSegmentId {
            // UserSegmentId is the inherited _Id under another name, so it and the overridden Id
            // always return the same value.
            get {
                return _Id;
            }
            set {
                _Id = value;
            }
        }

        public string UserSegmentName {
            // Reads and writes the inherited Name, so UserSegmentName and Name are one stored
            // value.
            get {
                return Name;
            }
            set {
                Name = value;
            }
        }

        //---------------------------------------------------------

        [System.Xml.Serialization.XmlIgnore]
        public bool IsValid => Validator.isValidId(UserSegmentId);

        //---------------------------------------------------------

        public int CompareTo(object obj) {
            // Segment id decides first and language breaks ties: a row for segment 3 sorts before
            // any row for segment 5, and two rows for segment 3 are ordered by their language
            // codes.
            DocUserSegmentText doc = obj as DocUserSegmentText;
            int result = UserSegmentId.CompareTo(doc.UserSegmentId);
            if (result == 0) {
                result = LanguageCode.CompareTo(doc.LanguageCode);
            }
            return result;
        }

        public object Clone() {
            DocUserSegmentText result = new DocUserSegmentText();
            return Copy(this, result);
        }

        /// <summary>
        /// Copies the argument into this document, which is the reverse of the static Copy(src,
        /// dst) it calls.
        /// </summary>
        public DocUserSegmentText Copy(DocUserSegmentText DocUserSegmentText) {
            return Copy(DocUserSegmentText, this);
        }

        //---------------------------------------------------------

        public static DocUserSegmentText Copy(DocUserSegmentText src, DocUserSegmentText dst) {
            return Gallerex.Sdk.Util.Util.Copy(src, dst);
        }

        public override string ToString() {
            if (IsValid) {
                // D4 pads the id to at least four digits: id 7 named A prints as "0007 : A", while
                // id 12345 prints in full.
                return string.Format("{0:D4} : {1}", UserSegmentId, UserSegmentName);
            }
            return "--------";
        }

        /// <summary>
        /// New rows start as New, the status of every record the editor creates.
        /// </summary>
        public static DocUserSegmentText Create(int userSegmentId, LanguageCode languageCode) {
            DocUserSegmentText result = new DocUserSegmentText() {
                DataStatusCode = DataStatusCode.New,
                UserSegmentId = userSegmentId,
                LanguageCode = languageCode,
            };
            return result;
        }
    }
}
