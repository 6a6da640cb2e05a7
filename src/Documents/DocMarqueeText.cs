/*
 * Holds the text of one marquee in one language: the marquee id and name, kept in the id and name
 * fields inherited from DocBaseText, plus a message whose setter raises the modified flag.
 * DataMarqueeText turns the text into a row carrying the id, the language as an int and the
 * message. Texts sort by marquee id and then by language, and Clone and both Copy overloads go
 * through Util.Copy.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMarqueeText : DocBaseText, ICloneable, IComparable
    {
        /// <summary>
        /// Placeholder with marquee id -1 and a language cast from -1, which need not match any
        /// named LanguageCode.
        /// </summary>
        public static DocMarqueeText INVALID;
        static DocMarqueeText()
        {
            INVALID = new DocMarqueeText();
            DocMarqueeText docMarqueeText = new DocMarqueeText
            {
                MarqueeId = -1
                , LanguageCode = (LanguageCode)(-1)
            };
            INVALID = docMarqueeText;
        }

        [XmlIgnore]
        public override int Id
        {
            get
            {
                return MarqueeId;
            }
        }

        /// <summary>
        /// Built anew on each read; the marquee name is not part of the row, only id, language and
        /// message.
        /// </summary>
        [XmlIgnore]
        public DataMarqueeText DataMarqueeText
        {
            get
            {
                DataMarqueeText dataMarqueeText = new DataMarqueeText
                {
                    marquee_id = MarqueeId
                    , language = (int)LanguageCode
                    , message = Message
                };
                return dataMarqueeText;
            }
        }

        /// <summary>
        /// Alias over the inherited _Id, so Id, MarqueeId and _Id always agree.
        /// </summary>
        public Int32 MarqueeId
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// Alias over the inherited Name.
        /// </summary>
        public String MarqueeName
        {
            get
            {
                return Name;
            }

            set
            {
                Name = value;
            }
        }

        private String message = "";
        public String Message
        {
            get
            {
                return message;
            }

            set
            {
                message = value;
                modified = true;
            }
        }

        [XmlIgnore]
        public Boolean IsValid
        {
            get
            {
                return Validator.isValidId(MarqueeId);
            }
        }

        /// <summary>
        /// Compares marquee ids first and falls back to the language only on a tie, so two texts of
        /// marquee 5 order by their LanguageCode values.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMarqueeText docMarqueeText = obj as DocMarqueeText;

            int result = this.MarqueeId.CompareTo(docMarqueeText.MarqueeId);

            if (result == 0)
            {
                result = this.LanguageCode.CompareTo(docMarqueeText.LanguageCode);
            }

            return result;
        }

        public object Clone()
        {
            DocMarqueeText docMarqueeText = new DocMarqueeText();
            return Copy(this, docMarqueeText);
        }

        /// <summary>
        /// Copies the argument into this instance.
        /// </summary>
        public DocMarqueeText Copy(DocMarqueeText docMarqueeText)
        {
            return Copy(docMarqueeText, this);
        }

        public static DocMarqueeText Copy(DocMarqueeText src, DocMarqueeText dst)
        {
            return Util.Copy<DocMarqueeText>(src, dst);
        }

        /// <summary>
        /// Valid ids print zero-padded to four digits, for example 42 as "0042".
        /// </summary>
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4}", MarqueeId);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// New texts start as New so they are added, not updated, when saved.
        /// </summary>
        public static DocMarqueeText Create(Int32 marqueeId, LanguageCode languageCode)
        {
            DocMarqueeText docMarqueeText = new DocMarqueeText
            {
                DataStatusCode = DataStatusCode.New
                , MarqueeId = marqueeId
                , LanguageCode = languageCode
            };
            return docMarqueeText;
        }
    }
}
