/*
 * Holds one serial code record: its id, the event it belongs to, the mail id it links to and a
 * memo, and converts these into a DataSerialCode row. Setters raise the inherited modified flag.
 * Clone and Copy go through Util.Copy. INVALID holds the stand-by instance with id -1, and Create
 * returns a new record marked New. Names and descriptions live in separate per-language
 * DocSerialCodeText documents.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocSerialCode : DocBase, ICloneable, IComparable
    {
        public static DocSerialCode INVALID = new DocSerialCode();
        /// <summary>
        /// Replaces the initializer's instance with one whose SerialCodeId is -1, before outside
        /// code can read INVALID.
        /// </summary>
        static DocSerialCode()
        {
            DocSerialCode invalid = new DocSerialCode();
            invalid.SerialCodeId = -1;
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
        // データベース[DataSerialCode]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public DataSerialCode DataSerialCode
        {
            get
            {
                // A fresh row per read holding id, event and mail. Memo is not written.
                DataSerialCode data = new DataSerialCode
                                     {
                                         serial_code_id = SerialCodeId,
                                         event_id = EventId,
                                         mail_id = MailId,
                                     };
                return data;
            }
        }

        // ----------------------------------------
        // ドキュメントデータ
        // ----------------------------------------
        // シリアルID
        private int serialCodeId = -1;
        public int SerialCodeId
        {
            get { return serialCodeId; }
            // Each assignment marks the document as modified, even when the value is unchanged.
            set { serialCodeId = value; modified = true; }
        }

        // イベントID
        private int eventId = -1;
        /// <summary>
        /// -1 means no event has been assigned yet; MailId uses the same default.
        /// </summary>
        public int EventId
        {
            get { return eventId; }
            set { eventId = value; modified = true; }
        }

        // メールID
        private int mailId = -1;
        public int MailId
        {
            get { return mailId; }
            set { mailId = value; modified = true; }
        }

        // メモ
        private string memo = "";
        public string Memo
        {
            get { return memo; }
            set { memo = value; modified = true; }
        }

        // ----------------------------------------
        // 補助プロパティ
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValid { get { return Data.Validator.isValidId(this.SerialCodeId); } }

        #endregion

        #region IComparable メンバー

        /// <summary>
        /// Orders serial codes by SerialCodeId only, ascending.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocSerialCode other = obj as DocSerialCode;

            return SerialCodeId.CompareTo(other.SerialCodeId);
        }
        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            // New empty target filled by the static Copy.
            DocSerialCode newObject = new DocSerialCode();
            return Copy(this , newObject);
        }
        #endregion

        #region オブジェクトコピー

        public DocSerialCode Copy(DocSerialCode docSerialCode)
        {
            return Copy(docSerialCode, this);
        }

        public static DocSerialCode Copy(DocSerialCode src, DocSerialCode dst)
        {
            // The copying itself is done by Util.Copy.
            return Util.Copy<DocSerialCode>(src, dst);
        }

        #endregion
        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this.IsValid)
            {
                // Id 5 prints as "0005", and an id that IsValid rejects prints as the dash
                // placeholder.
                return string.Format("{0:D4}", this.SerialCodeId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー
        public static DocSerialCode Create(int serialCodeId)
        {
            // Only status and id are set. EventId and MailId stay -1 until edited.
            DocSerialCode docSerialCode = new DocSerialCode
            {
                DataStatusCode = DataStatusCode.New,
                SerialCodeId = serialCodeId,
            };

            return docSerialCode;
        }
        #endregion
    }
}
