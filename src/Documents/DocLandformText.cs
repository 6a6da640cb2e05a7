/*
 * Holds one language's name text for a landform, keyed by the landform id and a language code. The
 * id and name are kept in the DocBaseText fields _Id and Name, which Id, LandformId and
 * LandformName read or write. DataLandformText copies these into a data row. DocLandformEntity
 * keeps these texts in a dictionary keyed by language, creates them with Create and copies them
 * with Clone when adding a language or copying an entity. INVALID holds an invalid id and
 * language.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// 地形テキスト ドキュメント
    /// </summary>
    public class DocLandformText : DocBaseText , ICloneable, IComparable
    {
        public static DocLandformText INVALID;

        static DocLandformText()
        {
            INVALID = new DocLandformText();
            DocLandformText docLandformText = new DocLandformText
            {
                LandformId = Validator.INVALID_ID,
                LanguageCode = LanguageCode.INVALID
            };

            INVALID = docLandformText;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return LandformId; } }

        /// <summary>
        /// 地形データを取得する
        /// </summary>
        [XmlIgnore]
        public DataLandformText DataLandformText
        {
            get
            {
                // A fresh row is built on each read. LanguageCode is written as its int value, and
                // Description comes from DocBaseText.
                DataLandformText landformText = new DataLandformText
                {
                    landform_id = LandformId,
                    language = (int)LanguageCode,
                    landform_name = LandformName,
                    description = Description
                };

                return landformText;
            }
        }

        /// <summary>
        /// 地形IDを取得・設定する
        /// </summary>
        public int LandformId
        {
            // Shares the base _Id with Id. Assigning here does not set the modified flag, so only
            // changes made through base members are seen by Modified.
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// 地形名を取得・設定する
        /// </summary>
        public string LandformName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// 有効なデータかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(LandformId); } }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocLandformText other = obj as DocLandformText;

            // Landform id decides the order first, and LanguageCode only breaks ties, so texts for
            // landform 5 in any language sort together.
            int compare = LandformId.CompareTo(other.LandformId);

            if (compare == 0)
            {
                compare = LanguageCode.CompareTo(other.LanguageCode);
            }

            return compare;
        }

        #endregion

        #region ICloneable メンバ

        public object Clone()
        {
            DocLandformText docLandformText = new DocLandformText();

            return Copy(this, docLandformText);
        }

        public DocLandformText Copy(DocLandformText docLandformText)
        {
            // Fills this instance from the argument, the reverse of the static (src, dst) order.
            return Copy(docLandformText, this);
        }

        public static DocLandformText Copy(DocLandformText src, DocLandformText dst)
        {
            return Util.Copy<DocLandformText>(src, dst);
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            if (IsValid)
            {
                // Pads the landform id to at least four digits, so id 12 named N gives "0012 : N".
                return string.Format("{0:D4} : {1}", LandformId, LandformName);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        /// <summary>
        /// New texts start in New status so they are saved as new rows.
        /// </summary>
        public static DocLandformText Create(int landformId, LanguageCode languageCode)
        {
            DocLandformText docLandformText = new DocLandformText
            {
                DataStatusCode = Gallerex.Sdk.Codes.DataStatusCode.New,
                LandformId = landformId,
                LanguageCode = languageCode
            };

            return docLandformText;
        }
    }
}
