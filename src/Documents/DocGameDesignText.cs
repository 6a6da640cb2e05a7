/*
 * Holds one language's name text for a game design, keyed by the design id and a language code.
 * The id and name are stored in the DocBaseText fields _Id and Name, and Id, GameDesignId and
 * GameDesignName read or write them. A static INVALID placeholder has an invalid id and language,
 * and Create returns a New-status text for a given id and language. Ordering, cloning and display
 * formatting work the same way as in the other text documents.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// ゲームデザインテキスト ドキュメント
    /// </summary>
    public class DocGameDesignText : DocBaseText , ICloneable, IComparable
    {
        public static DocGameDesignText INVALID;

        static DocGameDesignText()
        {
            INVALID = new DocGameDesignText();
            DocGameDesignText docGameDesignText = new DocGameDesignText
            {
                GameDesignId = Validator.INVALID_ID,
                LanguageCode = LanguageCode.INVALID
            };

            INVALID = docGameDesignText;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return GameDesignId; } }

        /// <summary>
        /// ゲームデザインIDを取得・設定する
        /// </summary>
        public int GameDesignId
        {
            // Shares the base _Id that Id returns; assigning here leaves the modified flag
            // untouched, unlike the DocGameDesign setters.
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// ゲームデザイン名を取得・設定する
        /// </summary>
        public string GameDesignName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// 有効なデータかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(GameDesignId); } }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocGameDesignText other = obj as DocGameDesignText;

            // Compares design ids first and falls back to LanguageCode only when they match, so
            // all texts of design 0 sort ahead of those of design 1.
            int compare = GameDesignId.CompareTo(other.GameDesignId);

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
            DocGameDesignText docGameDesignText = new DocGameDesignText();

            return Copy(this, docGameDesignText);
        }

        /// <summary>
        /// Fills this instance from the argument; the static overload takes its arguments the other
        /// way round, as (src, dst).
        /// </summary>
        public DocGameDesignText Copy(DocGameDesignText DocGameDesignText)
        {
            return Copy(DocGameDesignText, this);
        }

        public static DocGameDesignText Copy(DocGameDesignText src, DocGameDesignText dst)
        {
            return Util.Copy<DocGameDesignText>(src, dst);
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            if (IsValid)
            {
                // Pads the id to at least four digits, so design 0 named N prints as "0000 : N".
                return string.Format("{0:D4} : {1}", GameDesignId, GameDesignName);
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
        public static DocGameDesignText Create(int GameDesignId, LanguageCode languageCode)
        {
            DocGameDesignText docGameDesignText = new DocGameDesignText
            {
                DataStatusCode = Gallerex.Sdk.Codes.DataStatusCode.New,
                GameDesignId = GameDesignId,
                LanguageCode = languageCode
            };

            return docGameDesignText;
        }
    }
}
