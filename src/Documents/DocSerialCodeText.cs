/*
 * Holds the text of one serial code in one language: a name and a description, written out as a
 * DataSerialCodeText row. SerialCodeId and SerialCodeName have no fields of their own and read and
 * write the base members _Id and Name. Documents are identified by id together with language,
 * which is also the sort order. Cloning goes through Util.Copy, INVALID holds id -1 with
 * LanguageCode.INVALID, and Create returns a new text for a given id and language.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocSerialCodeText : DocBaseText, ICloneable, IComparable
    {
        public static DocSerialCodeText INVALID = new DocSerialCodeText();
        /// <summary>
        /// Runs after the field initializer and installs the stand-by text with id -1 and an
        /// invalid language.
        /// </summary>
        static DocSerialCodeText()
        {
            DocSerialCodeText invalid = new DocSerialCodeText();
            invalid.SerialCodeId = -1;
            invalid.LanguageCode = LanguageCode.INVALID;
            INVALID = invalid;
        }

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return SerialCodeId; } }

        // ----------------------------------------
        // サーバーデータ
        // ----------------------------------------
        // データベース[DataSerialCodeText]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public DataSerialCodeText DataSerialCodeText
        {
            get
            {
                // A fresh row on each read. The language enum is stored as its integer value, and
                // Description comes from the base class.
                DataSerialCodeText data = new DataSerialCodeText
                                     {
                                         serial_code_id = SerialCodeId,
                                         language = (int)LanguageCode,
                                         serial_code_name = SerialCodeName,
                                         description = Description,
                                     };
                return data;
            }
        }

        // ----------------------------------------
        // ドキュメントデータ
        // ----------------------------------------
        // シリアルID
        public int SerialCodeId { get { return _Id; } set { _Id = value; } }

        // シリアル名
        public string SerialCodeName { get { return Name; } set { Name = value; } }

        // ----------------------------------------
        // 補助プロパティ
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValid { get { return Data.Validator.isValidId(this.SerialCodeId); } }

        #endregion

        #region IComparable メンバー

        /// <summary>
        /// Sorts by id, then by language, so the texts of one serial code stay together: (3, A)
        /// comes before (3, B), and both come before (4, A).
        /// </summary>
        public int CompareTo(object obj)
        {
            DocSerialCodeText other = obj as DocSerialCodeText;

            int rc = SerialCodeId.CompareTo(other.SerialCodeId);
            if (rc == 0)
                rc = LanguageCode.CompareTo(other.LanguageCode);

            return rc;
        }
        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            // New empty target filled through the static Copy.
            DocSerialCodeText newObject = new DocSerialCodeText();
            return Copy(this , newObject);
        }
        #endregion

        #region オブジェクトコピー

        public DocSerialCodeText Copy(DocSerialCodeText docSerialCodeText)
        {
            return Copy(docSerialCodeText, this);
        }

        public static DocSerialCodeText Copy(DocSerialCodeText src, DocSerialCodeText dst)
        {
            // The copy is performed by Util.Copy. DocSerialCodeEntity relies on it through Clone,
            // both for its deep copy and in AddNewText.
            return Util.Copy<DocSerialCodeText>(src, dst);
        }

        #endregion
        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this.IsValid)
            {
                // Only the id is shown, for example "0008"; the language is left out.
                return string.Format("{0:D4}", this.SerialCodeId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー
        public static DocSerialCodeText Create(
            int serialCodeId,
            LanguageCode languageCode)
        {
            // Status New with id and language set. Name and description keep the base class
            // defaults until edited.
            DocSerialCodeText docSerialCodeText = new DocSerialCodeText
            {
                DataStatusCode = DataStatusCode.New,
                SerialCodeId = serialCodeId,
                LanguageCode = languageCode,

            };

            return docSerialCodeText;
        }
        #endregion
    }
}
