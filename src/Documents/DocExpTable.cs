/*
 * Represents one experience table header, an id with a name and a memo, whose setters each raise
 * the inherited modified flag so edits are tracked. Tables sort by id alone, copy through
 * Util.Copy and display as a zero-padded id with the name, or as a dashed placeholder when the id
 * fails Validator.isValidId. Create marks a new table as DataStatusCode.New, and a shared INVALID
 * instance carries id -1.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// 経験値テーブル
    /// </summary>
    public class DocExpTable : DocBase, ICloneable, IComparable
    {
        public static DocExpTable INVALID;

        /// <summary>
        /// Defaults are id -1 and empty strings, so a table made with the plain constructor starts
        /// with the same id as INVALID.
        /// </summary>
        private int expTableId = -1;
        private string expTableName = "";
        private string memo = "";

        /// <summary>staticコンストラクタ</summary>
        static DocExpTable()
        {
            DocExpTable.INVALID = new DocExpTable();

            DocExpTable invalid = new DocExpTable
            {
                ExpTableId = -1
            };
            DocExpTable.INVALID = invalid;
        }

        /// <summary>Id</summary>
        [XmlIgnore]
        public override int Id { get { return this.ExpTableId; } }

        /// <summary>
        /// 経験値テーブルID
        /// </summary>
        public int ExpTableId
        {
            get
            {
                return expTableId;
            }
            set
            {
                expTableId = value;
                // The flag is raised on every assignment, even when the value is unchanged; object
                // initializers, such as the ones in Create and the static constructor, raise it
                // too.
                modified = true;
            }
        }

        /// <summary>
        /// 経験値テーブル名
        /// </summary>
        public string ExpTableName
        {
            get
            {
                return expTableName;
            }
            set
            {
                expTableName = value;
                modified = true;
            }
        }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get
            {
                return memo;
            }
            set
            {
                memo = value;
                modified = true;
            }
        }

        /// <summary>
        /// データとして有効かどうか
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                return Validator.isValidId(this.ExpTableId);
            }
        }

        #region 比較
        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>比較結果</returns>
        public int CompareTo(object obj)
        {
            DocExpTable src = obj as DocExpTable;

            // Only the id decides order; obj must be a DocExpTable, since the as-cast otherwise
            // gives null and src.ExpTableId then throws.
            int res = ExpTableId.CompareTo(src.ExpTableId);

            return res;
        }
        #endregion

        #region クローン
        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>オブジェクト</returns>
        public object Clone()
        {
            DocExpTable dst = new DocExpTable();
            return Copy(this, dst);
        }
        /// <summary>
        /// Copies the argument into this instance and returns the Util.Copy result.
        /// </summary>
        public DocExpTable Copy(DocExpTable docExpTable)
        {
            return Copy(docExpTable, this);
        }
        public static DocExpTable Copy(DocExpTable src, DocExpTable dst)
        {
            return Util.Copy<DocExpTable>(src, dst);
        }
        #endregion

        #region 表示用
        /// <summary>
        /// 表示文字列を得る
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            if (IsValid)
            {
                // Example: id 3 named Normal formats as "0003 : Normal".
                return string.Format("{0:D4} : {1}", ExpTableId, ExpTableName);
            }
            else
            {
                return "--------";
            }
        }
        #endregion

        public static DocExpTable Create(int expTableId)
        {
            // Setting ExpTableId through the initializer also raises the modified flag, so a
            // freshly created table already reads as modified.
            DocExpTable docExpTable = new DocExpTable
            {
                DataStatusCode = DataStatusCode.New,
                ExpTableId = expTableId
            };

            return docExpTable;
        }
    }
}
