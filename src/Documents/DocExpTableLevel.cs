/*
 * Holds one row of an experience table: the experience value for a given table id and level, with
 * that pair acting as the key. Each setter raises the inherited modified flag, and the
 * DataExpTableLevel property builds a fresh export record from the three values on each read. Rows
 * sort by table id and then by level, so a table's levels line up in order. Id returns only the
 * table id, so every level of one table shares the same Id.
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
    /// 経験値テーブルレベル
    /// </summary>
    public class DocExpTableLevel : DocBase, ICloneable, IComparable
    {
        public static DocExpTableLevel INVALID;

        /// <summary>
        /// Defaults are table id -1, level 1 and exp 0.
        /// </summary>
        private int expTableId = -1;
        private int level = 1;
        private int exp;

        /// <summary>staticコンストラクタ</summary>
        static DocExpTableLevel()
        {
            DocExpTableLevel.INVALID = new DocExpTableLevel();

            DocExpTableLevel invalid = new DocExpTableLevel
            {
                ExpTableId = -1,
                Level = 1
            };
            DocExpTableLevel.INVALID = invalid;
        }

        /// <summary>Id</summary>
        [XmlIgnore]
        public override int Id { get { return this.ExpTableId; } }

        /// <summary>
        /// DataExpTableLevel
        /// </summary>
        [XmlIgnore]
        public DataExpTableLevel DataExpTableLevel
        {
            get
            {
                // A new record is built on each read from the current values, so edits to it do
                // not change this row.
                DataExpTableLevel dataExpTableLevel = new DataExpTableLevel
                {
                    exp_table_id = ExpTableId,
                    level = Level,
                    exp = Exp
                };
                return dataExpTableLevel;
            }
        }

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
                modified = true;
            }
        }

        /// <summary>
        /// レベル
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                // No range check is made, so zero or negative levels are stored as given; the same
                // holds for Exp.
                level = value;
                modified = true;
            }
        }

        /// <summary>
        /// 経験値
        /// </summary>
        public int Exp
        {
            get
            {
                return exp;
            }
            set
            {
                exp = value;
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
                // Validity is judged by the table id alone; level and exp are not checked.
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
            DocExpTableLevel src = obj as DocExpTableLevel;

            // Level is compared only when table ids tie. Example: (1, 10) sorts after (1, 2) and
            // before (2, 1). obj must be a DocExpTableLevel, or the null from the as-cast throws.
            int res = ExpTableId.CompareTo(src.ExpTableId);
            if (res == 0)
            {
                res = Level.CompareTo(src.Level);
            }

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
            DocExpTableLevel dst = new DocExpTableLevel();
            return Copy(this, dst);
        }
        /// <summary>
        /// This instance is the destination: the argument's values are copied into it through
        /// Util.Copy.
        /// </summary>
        public DocExpTableLevel Copy(DocExpTableLevel docExpTableLevel)
        {
            return Copy(docExpTableLevel, this);
        }
        public static DocExpTableLevel Copy(DocExpTableLevel src, DocExpTableLevel dst)
        {
            return Util.Copy<DocExpTableLevel>(src, dst);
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
                // Example: table 5 at level 12 formats as "0005-012"; a level above 999 prints in
                // full.
                return string.Format("{0:D4}-{1:D3}", ExpTableId, Level);
            }
            else
            {
                return "--------";
            }
        }
        #endregion

        public static DocExpTableLevel Create(int expId, int level)
        {
            // The new row is marked New and keeps exp at its default 0.
            DocExpTableLevel docExpTableLevel = new DocExpTableLevel
            {
                DataStatusCode = DataStatusCode.New,
                ExpTableId = expId,
                Level = level
            };
            return docExpTableLevel;
        }
    }
}
