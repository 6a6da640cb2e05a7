namespace Gallerex.MonsterDash.Documents
{
	using Gallerex.MonsterDash.Data;
    using Gallerex.Sdk.Codes;
	using System;
    using System.Xml.Serialization;

	// ==========================================================================================
	/// <summary>
	/// DocRaceSeriesText
	/// </summary>	
	public class DocRaceSeriesText
        :   DocBaseText
        ,   ICloneable
#if true
        ,   IComparable
#endif
    {
        #region Member
        // ----------------------------------------------------------------------------------
        public static DocRaceSeriesText INVALID;
        #endregion
        #region Accessor
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public override int Id { get { return RaceSeriesId; } }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public DataRaceSeriesText DataRaceSeriesText
        {
            get
            {
				DataRaceSeriesText dataRaceSeriesText = new DataRaceSeriesText
				{
                    race_series_id = RaceSeriesId
                ,   language = (int)LanguageCode
                ,   race_series_name = RaceSeriesName
                ,   description = Description
				};
				return dataRaceSeriesText;
            }
        }
        // ----------------------------------------------------------------------------------
        public int RaceSeriesId { get { return this._Id; } set { this._Id = value; } }
        public string RaceSeriesName { get { return Name; } set { this.Name = value; } }
        #endregion
        #region 汎用プロパティ
        [XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(RaceSeriesId); } }
        #endregion
        // ==========================================================================================
        /// <summary>
        /// static初期化子
        /// </summary>
        static DocRaceSeriesText()
        {
            INVALID = new DocRaceSeriesText();
            DocRaceSeriesText race = new DocRaceSeriesText { RaceSeriesId = -1, LanguageCode = (Sdk.Codes.LanguageCode)(-1) };
            INVALID = race;
        }
        #region interface IComparable
        // ----------------------------------------------------------------------------------
        public int CompareTo(Object obj)
        {
            DocRaceSeriesText o = obj as DocRaceSeriesText;
            int diff = RaceSeriesId.CompareTo(o.RaceSeriesId);
            if (diff == 0) { diff = LanguageCode.CompareTo(o.LanguageCode); }
            return diff;
        }
		#endregion
		#region interface ICloneable
		// ----------------------------------------------------------------------------------
		public object Clone()
        {
            DocRaceSeriesText docRaceSeriesText = new DocRaceSeriesText();

            return DocRaceSeriesText.Copy(this, docRaceSeriesText);
        }
        // ----------------------------------------------------------------------------------
        public DocRaceSeriesText Copy(DocRaceSeriesText docRaceSeriesText)
        {
            return DocRaceSeriesText.Copy(docRaceSeriesText, this);
        }
        // ----------------------------------------------------------------------------------
        public static DocRaceSeriesText Copy(DocRaceSeriesText src, DocRaceSeriesText dst)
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
                return string.Format("{0:D4} : {1}", RaceSeriesId, RaceSeriesName);
            }
            return "--------";
        }
        #endregion
        #region create
        // ----------------------------------------------------------------------------------
        public static DocRaceSeriesText Create(int raceSeriesId, LanguageCode languageCode)
        {
            DocRaceSeriesText raceSeriesText = new DocRaceSeriesText
            {
                DataStatusCode      = Gallerex.Sdk.Codes.DataStatusCode.New
            ,   RaceSeriesId        = raceSeriesId
            ,   LanguageCode        = languageCode
            };
            return raceSeriesText;
        }
        #endregion
    }
}
