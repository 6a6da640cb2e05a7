/*
 * Holds one language's name text for a game balance entry, keyed by the balance id and a language
 * code. The id and name are kept in the DocBaseText fields _Id and Name, and Id, GameBalanceId and
 * GameBalanceName all read or write them, so these are views of the same two values. A static
 * INVALID instance with an invalid id and language serves as a placeholder. Create builds a
 * New-status text, and the compare, clone and format members follow the same pattern as the other
 * text documents.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// ゲームバランステキスト ドキュメント
    /// </summary>
    public class DocGameBalanceText : DocBaseText , ICloneable, IComparable
    {
        public static DocGameBalanceText INVALID;

        static DocGameBalanceText()
        {
            INVALID = new DocGameBalanceText();
            DocGameBalanceText docGameBalanceText = new DocGameBalanceText
            {
                GameBalanceId = Validator.INVALID_ID,
                LanguageCode = LanguageCode.INVALID
            };

            INVALID = docGameBalanceText;
        }

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return GameBalanceId; } }

        /// <summary>
        /// ゲームバランスIDを取得・設定する
        /// </summary>
        public int GameBalanceId
        {
            // Writes the shared base _Id that Id also returns; unlike the setters in
            // DocGameDesign, assigning here does not set the modified flag.
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// ゲームバランス名を取得・設定する
        /// </summary>
        public string GameBalanceName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// 有効なデータかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(GameBalanceId); } }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            DocGameBalanceText other = obj as DocGameBalanceText;

            // Orders by balance id first and looks at the language only on a tie, so every text
            // for id 3 sorts before any text for id 4, and two texts for id 3 are ordered by their
            // LanguageCode.
            int compare = GameBalanceId.CompareTo(other.GameBalanceId);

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
            DocGameBalanceText docGameBalanceText = new DocGameBalanceText();

            return Copy(this, docGameBalanceText);
        }

        /// <summary>
        /// Copies the argument into this instance, which is the reverse of the static overload's
        /// (src, dst) argument order.
        /// </summary>
        public DocGameBalanceText Copy(DocGameBalanceText DocGameBalanceText)
        {
            return Copy(DocGameBalanceText, this);
        }

        public static DocGameBalanceText Copy(DocGameBalanceText src, DocGameBalanceText dst)
        {
            return Util.Copy<DocGameBalanceText>(src, dst);
        }

        #endregion

        #region Object メンバ

        public override string ToString()
        {
            if (IsValid)
            {
                // D4 pads to at least four digits, so id 7 named X gives "0007 : X", while id
                // 12345 is not cut and gives "12345 : X".
                return string.Format("{0:D4} : {1}", GameBalanceId, GameBalanceName);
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
        public static DocGameBalanceText Create(int GameBalanceId, LanguageCode languageCode)
        {
            DocGameBalanceText docGameBalanceText = new DocGameBalanceText
            {
                DataStatusCode = Gallerex.Sdk.Codes.DataStatusCode.New,
                GameBalanceId = GameBalanceId,
                LanguageCode = languageCode
            };

            return docGameBalanceText;
        }
    }
}
