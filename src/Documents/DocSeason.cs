/*
 * Represents one season: its id, its start and end dates, and a reward row for each player
 * sub-rank, which pays a mail id and an honor point bonus. It turns itself into one DataSeason row
 * plus a list of DataSeasonReward rows, and stamps each reward row with the season's current id.
 * Create fills the reward list with one entry per sub-rank code except NotMatched. Setters raise
 * the inherited modified flag, and cloning goes through Util.Copy.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
    public class DocSeason : DocBase, ICloneable, IComparable
    {
        public static DocSeason INVALID = new DocSeason();
        /// <summary>
        /// Runs after the field initializer and replaces INVALID, so the shared stand-by instance
        /// is the one with SeasonId -1.
        /// </summary>
        static DocSeason()
        {
            DocSeason invalid = new DocSeason();
            invalid.SeasonId = -1;
            INVALID = invalid;
        }

        #region プロパティ

        // ----------------------------------------
        // ユニーク情報
        // ----------------------------------------
        [System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return SeasonId; } }

        // ----------------------------------------
        // サーバーデータ
        // ----------------------------------------
        // データベース[DataSeason]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public DataSeason DataSeason
        {
            get
            {
                // A new row on each read. Only id and dates go here; rewards are produced
                // separately by DataSeasonRewardList, and Memo is not written.
                DataSeason data = new DataSeason
                                     {
                                         season_id = SeasonId,
                                         start_date = StartDate,
                                         end_date = EndDate,
                                     };
                return data;
            }
        }

        // データベース[DataSeasonReward]クラス取得
        [System.Xml.Serialization.XmlIgnore]
        public List<DataSeasonReward> DataSeasonRewardList
        {
            get
            {
                // Builds one row per SeasonReward, in list order, from the field directly. An
                // empty reward list gives an empty result, and each read yields new row objects.
                List<DataSeasonReward> dataList = new List<DataSeasonReward>();
                foreach (SeasonReward reward in this.seasonRewardList)
                {
                    DataSeasonReward data = new DataSeasonReward
                                                {
                                                    season_id = SeasonId,
                                                    sub_rank = (int)reward.SubRank,
                                                    mail_id = reward.MailId,
                                                    honor_point_bonus = reward.HonorPointBonus,
                                                };
                    dataList.Add(data);
                }
                return dataList;
            }
        }

        // ----------------------------------------
        // ドキュメントデータ
        // ----------------------------------------
        // シーズンID
        private int seasonId = -1;
        public int SeasonId
        {
            get { return seasonId; }
            set { seasonId = value; modified = true; }
        }

        // 開始日
        private DateTime startDate = new DateTime();
        /// <summary>
        /// Starts as the default DateTime value until set; Create sets both dates.
        /// </summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; modified = true; }
        }

       // 終了日
        private DateTime endDate = new DateTime();
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; modified = true; }
        }

         // シーズン報酬種別リスト
        private List<SeasonReward> seasonRewardList = new List<SeasonReward>();
        /// <summary>
        /// Only replacing the list sets modified. Editing a SeasonReward's properties or the list's
        /// contents does not.
        /// </summary>
        public List<SeasonReward> SeasonRewardList
        {
            get { return seasonRewardList; }
            set { seasonRewardList = value; modified = true; }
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
        public bool IsValid { get { return Data.Validator.isValidId(this.SeasonId); } }

        #endregion
         #region サブクラス
        /// <summary>
        /// One reward line. SubRank picks the rank it applies to, MailId -1 means no mail has been
        /// chosen, and HonorPointBonus is added honor points.
        /// </summary>
        [Serializable]
        public class SeasonReward
        {
            public PlayerSubRankCode SubRank { get; set; }
            public int MailId { get; set; }
            public int HonorPointBonus { get; set; }
        }
        #endregion

        #region IComparable メンバー

        public int CompareTo(object obj)
        {
            // Orders seasons by SeasonId only, ascending.
            DocSeason other = obj as DocSeason;

            return SeasonId.CompareTo(other.SeasonId);
        }
        #endregion

        #region ICloneable メンバー

        public object Clone()
        {
            // New empty target filled through the static Copy.
            DocSeason newObject = new DocSeason();
            return Copy(this , newObject);
        }
        #endregion

        #region オブジェクトコピー

        public DocSeason Copy(DocSeason docSeason)
        {
            return Copy(docSeason, this);
        }

        public static DocSeason Copy(DocSeason src, DocSeason dst)
        {
            // Copying behaviour, including how the reward list is carried, is that of Util.Copy.
            return Util.Copy<DocSeason>(src, dst);
        }

        #endregion
        #region override

        // サマリ情報
        public override string ToString()
        {
            if (this.IsValid)
            {
                // SeasonId 3 prints as "0003". Invalid ids print as the dash placeholder.
                return string.Format("{0:D4}", this.SeasonId);
            }
            else
            {
                return "--------";
            }
        }

        #endregion

        #region ファクトリー
        public static DocSeason Create(int seasonId)
        {
            List<SeasonReward> seasonRewardList = new List<SeasonReward>();
            // Enum.GetValues lists the sub-rank codes ordered by their underlying values, so the
            // reward rows come out in that order.
            var playerSubRankCodeList = Enum.GetValues(typeof(PlayerSubRankCode)).Cast<PlayerSubRankCode>().ToList();

            playerSubRankCodeList.ForEach(playerSubRankCode =>
                {
                    // NotMatched gets no reward line. If the enum held NotMatched plus three
                    // ranks, the new season would start with three reward entries.
                    if (playerSubRankCode != PlayerSubRankCode.NotMatched)
                    {
                        // Placeholder values: no mail (-1) and no bonus (0) until edited.
                        SeasonReward seasonReward = new SeasonReward
                        {
                            SubRank = playerSubRankCode,
                            MailId = -1,
                            HonorPointBonus = 0,
                        };
                        seasonRewardList.Add(seasonReward);
                    }
                });

            // StartDate and EndDate each read DateTime.Now separately, so a new season starts with
            // both dates set to the moment of creation.
            DocSeason docSeason = new DocSeason
            {
                DataStatusCode = DataStatusCode.New,
                SeasonId = seasonId,
                StartDate = DateTime.Now,
                EndDate = DateTime.Now,
                SeasonRewardList = seasonRewardList,
            };

            return docSeason;
        }
        #endregion
    }
}
