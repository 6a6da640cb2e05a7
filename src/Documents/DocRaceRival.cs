namespace Gallerex.MonsterDash.Documents
{
	using Gallerex.MonsterDash.Data;
	using System;
    using System.Xml.Serialization;

	// ==========================================================================================
	/// <summary>
	/// DocRaceRival
	/// </summary>	
	public class DocRaceRival
        :   Gallerex.Sdk.Documents.DocBase
        ,   ICloneable
#if true
        ,   IComparable
#endif
    {
        #region Member
        // ----------------------------------------------------------------------------------
        public static DocRaceRival INVALID;
        #endregion
        #region Member
        // ----------------------------------------------------------------------------------
        private int raceId = -1;
        private int entryId = -1;
        private int rivalId = -1;
        #endregion
        #region Accessor
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public override int Id { get { return RaceId; } }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public DataRaceRival DataRaceRival
        {
            get
            {
                DataRaceRival dataRaceRival = new DataRaceRival
				{
                    race_id = this.RaceId
                ,   entry_id = this.EntryId
                ,   rival_id = this.RivalId
                };
                return dataRaceRival;
            }
        }
        // ----------------------------------------------------------------------------------
        public int RaceId { get { return raceId; } set { raceId = value; modified = true; } }
        public int EntryId { get { return entryId; } set { entryId = value; modified = true; } }
        public int RivalId { get { return rivalId; } set { rivalId = value; modified = true; } }
		// ----------------------------------------------------------------------------------
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(RaceId); } }
        #endregion
        // ==========================================================================================
        /// <summary>
        /// static初期化子
        /// </summary>
        static DocRaceRival()
        {
            INVALID = new DocRaceRival();
            DocRaceRival raceRival = new DocRaceRival { RaceId = -1, EntryId = -1 };
            INVALID = raceRival;
        }
        #region interface IComparable
        // ----------------------------------------------------------------------------------
        public int CompareTo(Object obj)
        {
            DocRaceRival o = obj as DocRaceRival;
            int diff = RaceId.CompareTo(o.RaceId);
            if (diff == 0) { diff = EntryId.CompareTo(o.EntryId); }
            return diff;
        }
        #endregion
        #region interface ICloneable
        // ----------------------------------------------------------------------------------
        public object Clone()
        {
            DocRaceRival docRaceRival = new DocRaceRival();

            return DocRaceRival.Copy(this, docRaceRival);
        }
        // ----------------------------------------------------------------------------------
        public DocRaceRival Copy(DocRaceRival docRaceRival)
        {
            return DocRaceRival.Copy(docRaceRival, this);
        }
        // ----------------------------------------------------------------------------------
        public static DocRaceRival Copy(DocRaceRival src, DocRaceRival dst)
        {
            return Gallerex.Sdk.Util.Util.Copy(src, dst);
        }
        #endregion
        #region ToString
        // ----------------------------------------------------------------------------------
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4}-{1}", RaceId, EntryId);
            }
            return "--------";
        }
        #endregion
        #region create
        // ----------------------------------------------------------------------------------
        public static DocRaceRival Create(int raceId, int entryId)
        {
            DocRaceRival raceRival = new DocRaceRival
            {
                DataStatusCode      = Gallerex.Sdk.Codes.DataStatusCode.New
            ,   RaceId              = raceId
            ,   EntryId     = entryId
            };
            return raceRival;
        }
        #endregion
    }
}
