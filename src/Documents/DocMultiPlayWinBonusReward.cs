/*
 * Describes the rewards a bonus id grants after a multiplayer win. It keeps a list of slot and
 * reward id pairs and flattens their reward ids into one CSV field of a
 * DataMultiPlayWinBonusReward row. Each MultiPlayReward can look up its full reward entity in the
 * shared DocMonsterDash instance. Setters raise the inherited modified flag. Copying goes through
 * Util.Copy, and INVALID holds the stand-by instance with id -1.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMultiPlayWinBonusReward : DocBase, ICloneable, IComparable
    {
        public static DocMultiPlayWinBonusReward INVALID = new DocMultiPlayWinBonusReward();
        /// <summary>
        /// The static constructor replaces the initializer's instance before outside code can read
        /// INVALID, so the visible stand-by instance always has BonusId -1.
        /// </summary>
        static DocMultiPlayWinBonusReward()
        {
            DocMultiPlayWinBonusReward invalid = new DocMultiPlayWinBonusReward();
            invalid.BonusId = -1;
            INVALID = invalid;
        }

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return BonusId; } }

        // ----------------------------------------
        // サーバーデータ
        // ----------------------------------------
        // データベース[DataMultiPlayWinBonusReward]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public DataMultiPlayWinBonusReward DataMultiPlayWinBonusReward
        {
            get
            {
                // Reward ids are gathered in list order and passed to CSVParser.restoreInt to
                // build reward_id_csv. SlotId is not written to the row. An empty reward list
                // gives an empty id list.
                List<int> rewardIdList = new List<int>();
                this.MultiPlayRewardList.ForEach(multiPlayReward => { rewardIdList.Add(multiPlayReward.RewardId); });

                DataMultiPlayWinBonusReward data = new DataMultiPlayWinBonusReward
                {
                    bonus_id = BonusId,
                    reward_id_csv = CSVParser.restoreInt(rewardIdList)
                };
                return data;
            }
        }

        // ----------------------------------------
        // ドキュメントデータ
        // ----------------------------------------
        // ボーナスID
        private int bonusId = -1;
        public int BonusId
        {
            get { return bonusId; }
            // Any assignment flags the document as modified.
            set { bonusId = value; modified = true; }
        }

        // 報酬種別リスト
        private List<MultiPlayReward> multiPlayRewardList = new List<MultiPlayReward>();
        /// <summary>
        /// Only replacing the whole list through this setter sets modified. Adding, removing or
        /// editing items in the list the getter returns leaves the flag as it was.
        /// </summary>
        public List<MultiPlayReward> MultiPlayRewardList
        {
            get { return multiPlayRewardList; }
            set { multiPlayRewardList = value; modified = true; }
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
        public bool IsValid { get { return Data.Validator.isValidId(this.BonusId); } }

        #endregion

        #region サブクラス
        /// <summary>
        /// One reward entry. RewardId links it to a DocRewardEntity, and SlotId is kept only in the
        /// document.
        /// </summary>
        [Serializable]
        public class MultiPlayReward
        {
            public int SlotId { get; set; }
            public int RewardId { get; set; }
            public DocRewardEntity getRewardEntity()
            {
                // List.Find returns the first entity whose Id equals RewardId, or the type's
                // default when none matches, so callers must handle a missing reward.
                DocRewardEntity entity = DocMonsterDash.Instance.DocRewardEntityList.Find(_docRewardEntity => _docRewardEntity.Id == RewardId);
                return entity;
            }
         }
        #endregion
        #region IComparable メンバー

        public int CompareTo(object obj)
        {
            // Orders bonus documents by BonusId only, ascending.
            DocMultiPlayWinBonusReward other = obj as DocMultiPlayWinBonusReward;

            return BonusId.CompareTo(other.BonusId);
        }
        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            // Builds an empty document as the target and fills it through the static Copy.
            DocMultiPlayWinBonusReward newObject = new DocMultiPlayWinBonusReward();
            return Copy(this , newObject);
        }
        #endregion

        #region オブジェクトコピー

        public DocMultiPlayWinBonusReward Copy(DocMultiPlayWinBonusReward docMultiPlayWinBonusReward)
        {
            return Copy(docMultiPlayWinBonusReward, this);
        }

        public static DocMultiPlayWinBonusReward Copy(DocMultiPlayWinBonusReward src, DocMultiPlayWinBonusReward dst)
        {
            // Delegates fully to Util.Copy; how the reward list is carried into dst depends on
            // that method.
            return Util.Copy<DocMultiPlayWinBonusReward>(src, dst);
        }

        #endregion
        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this.IsValid)
            {
                // For example, BonusId 42 prints as "0042". An id that IsValid rejects prints as
                // the dash placeholder.
                return string.Format("{0:D4}", this.BonusId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー
        public static DocMultiPlayWinBonusReward Create(int bonusId)
        {
            // A new bonus starts with status New and an empty reward list.
            DocMultiPlayWinBonusReward docMultiPlayWinBonusReward = new DocMultiPlayWinBonusReward
            {
                DataStatusCode = DataStatusCode.New,
                BonusId = bonusId,
            };

            return docMultiPlayWinBonusReward;
        }
        #endregion
    }
}
