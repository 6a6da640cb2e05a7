/*
 * Holds one language's name and description for an evolution goods entry, keyed by the goods id
 * plus a language code, and turns them into a DataEvolutionGoodsText record on demand. The id is
 * kept in the inherited _Id field and the name in the inherited Name member, so Id,
 * EvolutionGoodsId and EvolutionGoodsName all read that base storage. Texts sort by id and then by
 * language, copy field by field through Util.Copy, and start life through Create marked as new. A
 * shared INVALID instance carries id -1 and a language code cast from -1.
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
    /// 進化アイテムテキスト
    /// </summary>
    public class DocEvolutionGoodsText : DocBaseText, ICloneable, IComparable
    {
        /// <summary>
        /// Shared sentinel; the static constructor below replaces this null with an instance whose
        /// id and language code are both -1.
        /// </summary>
        public static DocEvolutionGoodsText INVALID = null;

        /// <summary>
        /// staticコンストラクタ
        /// </summary>
        static DocEvolutionGoodsText()
        {
            DocEvolutionGoodsText.INVALID = new DocEvolutionGoodsText();

            // INVALID ends up pointing at this object, with EvolutionGoodsId -1 and LanguageCode
            // cast from -1; the bare instance assigned on the line above is replaced.
            DocEvolutionGoodsText docEvolutionGoodsText = new DocEvolutionGoodsText
            {
                EvolutionGoodsId = -1,
                LanguageCode = (LanguageCode)(-1)
            };
            INVALID = docEvolutionGoodsText;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return this.EvolutionGoodsId; } }

        /// <summary>
        /// DataEvolutionGoodsText
        /// </summary>
        [XmlIgnore]
        public DataEvolutionGoodsText DataEvolutionGoodsText
        {
            get
            {
                // A new record is built on every read from the current values, so edits to the
                // returned object do not change this text; the language enum is stored as its int
                // value.
                DataEvolutionGoodsText dataEvolutionGoodsText = new DataEvolutionGoodsText
                {
                    evolution_goods_id = EvolutionGoodsId,
                    language = (int)LanguageCode,
                    evolution_goods_name = EvolutionGoodsName,
                    description = Description
                };

                return dataEvolutionGoodsText;
            }
        }

        /// <summary>
        /// 進化アイテムID
        /// </summary>
        public int EvolutionGoodsId
        {
            get
            {
                // The id lives in the inherited _Id field, which Id also reaches through this
                // property.
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// 進化アイテム名
        /// </summary>
        public string EvolutionGoodsName
        {
            get
            {
                // The name is held in the inherited Name member, so setting either property
                // changes what both return.
                return this.Name;
            }
            set
            {
                this.Name = value;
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
                // Validity depends only on the id as judged by Validator.isValidId; language, name
                // and description play no part.
                return Validator.isValidId(this.EvolutionGoodsId);
            }
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>比較結果</returns>
        public int CompareTo(Object obj)
        {
            DocEvolutionGoodsText src = obj as DocEvolutionGoodsText;

            // Orders by goods id first and only compares language codes on a tie, so all languages
            // of one goods entry sort together; obj must be a DocEvolutionGoodsText, because the
            // as-cast otherwise leaves src null and reading its id throws.
            int res = EvolutionGoodsId.CompareTo(src.EvolutionGoodsId);
            if (res == 0)
            {
                res = LanguageCode.CompareTo(src.LanguageCode);
            }

            return res;
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>オブジェクト</returns>
        public object Clone()
        {
            // Clones by copying this instance into a fresh object through the static Copy.
            DocEvolutionGoodsText dst = new DocEvolutionGoodsText();
            return Copy(this, dst);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="DocEvolutionGoodsText">DocEvolutionGoodsText</param>
        /// <returns>DocEvolutionGoodsText</returns>
        public DocEvolutionGoodsText Copy(DocEvolutionGoodsText DocEvolutionGoodsText)
        {
            // Here this instance is the destination: the argument's values are copied into it, and
            // the Util.Copy result is returned.
            return Copy(DocEvolutionGoodsText, this);
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="src">DocEvolutionGoodsText</param>
        /// <param name="dst">DocEvolutionGoodsText</param>
        /// <returns>DocEvolutionGoodsText</returns>
        public static DocEvolutionGoodsText Copy(DocEvolutionGoodsText src, DocEvolutionGoodsText dst)
        {
            return Util.Copy<DocEvolutionGoodsText>(src, dst);
        }

        /// <summary>
        /// 表示文字列を得る
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            if (IsValid)
            {
                // Example: id 12 named Stone formats as "0012 : Stone"; ids with more than four
                // digits print in full.
                return string.Format("{0:D4} : {1}", EvolutionGoodsId, EvolutionGoodsName);
            }
            else
            {
                // Any id that fails validation shows this fixed placeholder instead of id and
                // name.
                return "--------";
            }
        }

        public static DocEvolutionGoodsText Create(int evolutionGoodsId, LanguageCode languageCode)
        {
            // Only status, id and language are set; name and description keep their defaults until
            // edited.
            DocEvolutionGoodsText docEvolutionGoodsText = new DocEvolutionGoodsText
            {
                DataStatusCode = DataStatusCode.New,
                EvolutionGoodsId = evolutionGoodsId,
                LanguageCode = languageCode
            };
            return docEvolutionGoodsText;
        }
    }
}
