/*
 * Wraps one DocSeason as an entity for the generic entity handling. It forwards Id and
 * DataStatusCode to the wrapped season and combines its own modified flag with the season's.
 * Seasons carry no per-language text, so AddNewText creates nothing. Copy gives the target its own
 * clone of the season, while SetupEntity wraps the given season objects as they are. DocSeason
 * must be assigned before anything reads Id or DataStatusCode.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents
{
    public class DocSeasonEntity : DocBaseEntity, ICloneable, IComparable
    {
        /// <summary>
        /// Reading DocSeason.INVALID starts DocSeason's static constructor first, so this entity
        /// wraps the season whose id is -1.
        /// </summary>
        public static DocSeasonEntity INVALID = new DocSeasonEntity { DocSeason = Documents.DocSeason.INVALID };

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return DocSeason.SeasonId; } }

        // ----------------------------------------
        // DataStatus
        // ----------------------------------------
        public override DataStatusCode DataStatusCode
        {
            // There is no status of its own: reads and writes go straight to the wrapped season,
            // which must already be set.
            get { return DocSeason.DataStatusCode; }
            set { DocSeason.DataStatusCode = value; }
        }

        // ----------------------------------------
        // ドキュメント
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public DocSeason DocSeason { get; set; }
        #endregion

        #region ヘルパープロパティ

        /// <summary>
        /// True when either the entity's own flag or the wrapped season's flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Modified
        {
            get
            {
                if (base.Modified)
                    return true;

                if (this.DocSeason.Modified)
                    return true;

                return false;
            }
        }

        #endregion

        #region オーバーライド

        // TextDocument 追加処理
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // Seasons have no per-language text, so no text document is made and null is returned.
            return null;
        }

        #endregion

        #region Modified関連メソッド

        /// <summary>
        /// Clears both flags that Modified checks, so afterwards Modified reads false until the
        /// next edit.
        /// </summary>
        public override void ResetModified()
        {
            this.modified = false;
            this.DocSeason.ResetModified();
        }

        #endregion

        #region IComparable メンバー

        public int CompareTo(object obj)
        {
            // Compares by Id, which is the wrapped season's SeasonId.
            DocSeasonEntity other = obj as DocSeasonEntity;

            return this.Id.CompareTo(other.Id);
        }

        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            DocSeasonEntity newObject = new DocSeasonEntity();
            // New empty entity filled by the static Copy.
            return Copy(this, newObject);
        }

        #endregion

        #region オブジェクトコピー

        public DocSeasonEntity Copy(DocSeasonEntity docSeasonEntity)
        {
            return Copy(docSeasonEntity, this);
        }

        public static DocSeasonEntity Copy(DocSeasonEntity src, DocSeasonEntity dst)
        {
            // dst receives the result of cloning src's season, so later edits to one entity's
            // season do not reach the other's through a shared instance.
            dst.DocSeason = src.DocSeason.Clone() as DocSeason;
            return dst;
        }

        #endregion

        #region override

        // サマリ情報
        public override string ToString()
        {
            // This compares references. Only the INVALID object itself prints the placeholder, and
            // any other entity prints its season id padded to four digits, for example "0012".
            if (this != INVALID)
            {
                return string.Format(
                    "{0:D4}",
                    this.DocSeason.SeasonId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー

        public static DocSeasonEntity Create(int seasonId, List<LanguageCode> languageCodeList)
        {
            DocSeason docSeason = DocSeason.Create(seasonId);

            // DocSeason is assigned before DataStatusCode because that setter writes into the
            // season. The season already holds New from DocSeason.Create, so this assignment sets
            // the same value again.
            DocSeasonEntity docSeasonEntity = new DocSeasonEntity
            {
                DocSeason = docSeason,
                DataStatusCode = DataStatusCode.New,
            };

            return docSeasonEntity;
        }

        public static List<DocSeasonEntity> SetupEntity(
            List<DocSeason> docSeasonList,
            Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
        {
            var entityList = new List<DocSeasonEntity>();
            foreach (var item in docSeasonList)
            {
                // Each season object is wrapped as it is, not cloned, so edits through the entity
                // change the season in the given list. The result keeps the input's order.
                entityList.Add(new DocSeasonEntity { DocSeason = item });
            }
            return entityList;
        }

        #endregion
    }
}
