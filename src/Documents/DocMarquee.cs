/*
 * Holds one marquee record: its id, the place it is shown, a user segment id and a free memo, and
 * turns these into a DataMarquee row for the database. Each property setter raises the inherited
 * modified flag, which is how edits are noticed. Clone and both Copy overloads all end in the
 * static Copy, which hands the source and target to Util.Copy. INVALID is a shared stand-by
 * instance with id -1. Create gives a record marked as new.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMarquee : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// The initializer runs first and the static constructor then replaces the value, so code
        /// outside the class only sees the instance built there.
        /// </summary>
        public static DocMarquee INVALID = new DocMarquee();
        static DocMarquee()
        {
            // Setting MarqueeId through the setter also sets modified on this shared instance,
            // even though -1 is already the field's default.
            DocMarquee invalid = new DocMarquee();
            invalid.MarqueeId = -1;
            INVALID = invalid;
        }

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return MarqueeId; } }

        // データベース[DataMarquee]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public DataMarquee DataMarquee
        {
            get
            {
                // A new DataMarquee is built on each read, so a row taken earlier does not follow
                // later edits. Memo is not carried over, and the display location enum is stored
                // as its integer value.
                DataMarquee data = new DataMarquee
                                     {
                                         marquee_id = MarqueeId,
                                         display_location = (int) DisplayLocationCode,
                                         user_segment_id = UserSegmentId,
                                     };

             return data;
            }
         }

        // ----------------------------------------
        // ドキュメントデータ
        // ----------------------------------------
        private int marqueeId = -1;
        public int MarqueeId
        {
            get { return marqueeId; }
            // Every assignment sets modified, even one that stores the value already held.
            set { marqueeId = value; modified = true; }
        }

        // 表示場所
        private DisplayLocationCode displayLocationCode = DisplayLocationCode.Invalid;
        public DisplayLocationCode DisplayLocationCode
        {
            get { return displayLocationCode; }
            set { displayLocationCode = value; modified = true; }
        }

        // ユーザーセグメントID
        private int userSegmentId = -1;
        public int UserSegmentId
        {
            get { return userSegmentId; }
            set { userSegmentId = value; modified = true; }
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
        public bool IsValid { get { return Data.Validator.isValidId(this.MarqueeId); } }

        [System.Xml.Serialization.XmlIgnore]
        public string DisplayLocationCodeName
        {
            get
            {
                // The name follows the tool's current language. The code container for
                // ToolDataContainer.LanguageCode is fetched on each read, and the entry for this
                // document's DisplayLocationCode supplies codeName.
                MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                DocCode<DisplayLocationCode> displayLocationCodeDoc = monsterDashCodeContainer.DisplayLocationCodeDictionary[DisplayLocationCode];
                var name = displayLocationCodeDoc.codeName;
                return name;
            }
        }
        
        #endregion

        #region IComparable メンバー

        public int CompareTo(object obj)
        {
            // Orders marquees by MarqueeId alone, ascending, so two documents with the same id
            // compare as equal whatever their other fields hold.
            DocMarquee other = obj as DocMarquee;

            return MarqueeId.CompareTo(other.MarqueeId);
        }
        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            // Makes a new, empty document and fills it through the static Copy, so cloning and
            // copying share one path.
            DocMarquee newObject = new DocMarquee();
            return Copy(this , newObject);
        }
        #endregion

        #region オブジェクトコピー

        public DocMarquee Copy(DocMarquee docMarquee)
        {
            // Copies the given document into this one and returns what the static Copy returns.
            return Copy(docMarquee, this);
        }

        public static DocMarquee Copy(DocMarquee src, DocMarquee dst)
        {
            // How fields move, and what comes back, are decided by Util.Copy for DocMarquee.
            return Util.Copy<DocMarquee>(src, dst);
        }

        #endregion
        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this.IsValid)
            {
                // D4 pads the id to at least four digits: 7 becomes "0007" and 12345 stays
                // "12345". An id that IsValid rejects is shown as the dash placeholder instead.
                return string.Format("{0:D4}", this.MarqueeId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー
        public static DocMarquee Create(int marqueeId)
        {
            // DataStatusCode New marks the record as not yet stored. The other fields keep their
            // defaults, so DisplayLocationCode stays Invalid and UserSegmentId stays -1 until they
            // are set.
            DocMarquee docMarquee = new DocMarquee
            {
                DataStatusCode = DataStatusCode.New,
                MarqueeId = marqueeId,
            };

            return docMarquee;
        }
        #endregion
    }
}
