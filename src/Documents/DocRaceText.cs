/// <summary>
/// レース多言語ドキュメント
/// </summary>
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// Holds one race's name and description for a single language and maps them to a DataRaceText
    /// row. The race ID and language together identify it, as CompareTo shows.
    /// </summary>
    public class DocRaceText : DocBaseText, ICloneable, IComparable
    {
        /// <summary>
        /// Sentinel with RaceId -1 and a LanguageCode cast from -1, so it fails IsValid and prints
        /// as dashes.
        /// </summary>
        public static DocRaceText INVALID;

        static DocRaceText()
        {
            INVALID = new DocRaceText();

            DocRaceText invalid = new DocRaceText()
            {
                RaceId = -1,
                LanguageCode = (LanguageCode)(-1)
            };

            INVALID = invalid;
        }

        /// <summary>
        /// ID
        /// </summary>
        /// <returns>ID</returns>
        [XmlIgnore()]
        public override int Id
        {
            get { return RaceId; }
        }

        /// <summary>
        /// データベース用生成
        /// </summary>
        /// <returns>データベースレース多言語モデル</returns>
        [XmlIgnore()]
        public DataRaceText DataRaceText
        {
            get
            {
                // Builds a fresh row on each read. LanguageCode is stored as its int value and
                // RaceName goes into race_name.
                DataRaceText dataRaceText = new DataRaceText()
                {
                    race_id = RaceId,
                    language = (int)LanguageCode,
                    race_name = RaceName,
                    description = Description
                };

                return dataRaceText;
            }
        }

        /// <summary>
        /// レースID
        /// </summary>
        public int RaceId
        {
            get
            {
                // RaceId has no field of its own: it reads and writes the base-class _Id, so Id
                // and RaceId always agree. Unlike DocRace's setters, this one does not touch
                // modified itself.
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// レース名
        /// </summary>
        public string RaceName
        {
            get
            {
                // RaceName is another name for the base-class Name, so both read and write the
                // same value.
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        [XmlIgnore()]
        public bool IsValid
        {
            get
            {
                return Validator.isValidId(RaceId);
            }
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">IDかDocRaceText</param>
        /// <returns>0:id一致、負数:自分がobjより小さい、正数:自分がobjより大きい</returns>
        public int CompareTo(object obj)
        {
            DocRaceText other = obj as DocRaceText;
            // Sorts by race first, then by language: (3, language 0) comes before (3, language 1),
            // which comes before (4, language 0).
            int compare = RaceId.CompareTo(other.RaceId);
            if (compare == 0)
            {
                compare = LanguageCode.CompareTo(other.LanguageCode);
            }
            return compare;
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public Object Clone()
        {
            DocRaceText clone = new DocRaceText();
            return Copy(this, clone);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="docRaceText">コピー元</param>
        /// <returns>クローン</returns>
        public DocRaceText Copy(DocRaceText docRaceText)
        {
            DocRaceText clone = Copy(docRaceText, this);
            return clone;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>コピー先</returns>
        public static DocRaceText Copy(DocRaceText src, DocRaceText dst)
        {
            return Util.Copy(src, dst);
        }

        /// <summary>
        /// テキスト化
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            string strValue;

            if (IsValid)
            {
                // Shows the padded ID and the name: RaceId 12 named Sprint gives "0012 : Sprint".
                strValue = String.Format("{0:D4} : {1}", RaceId, this.RaceName);
            }
            else
            {
                strValue = "--------";
            }
            return strValue;
        }

        /// <summary>
        /// 新規生成
        /// </summary>
        /// <param name="raceId">レースID</param>
        /// <param name="languageCode">言語コード</param>
        /// <returns>新規ドキュメント</returns>
        public static DocRaceText Create(int raceId, LanguageCode languageCode)
        {
            // Marks the text as new and sets its ID and language. Name and description are left as
            // the base class sets them.
            DocRaceText docRaceText = new DocRaceText()
            {
                DataStatusCode = DataStatusCode.New,
                RaceId = raceId,
                LanguageCode = languageCode
            };
            return docRaceText;
        }
    }
}
