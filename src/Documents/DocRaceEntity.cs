namespace Gallerex.MonsterDash.Documents
{
	using Gallerex.MonsterDash.Data;
    using Gallerex.MonsterDash.Codes;
    using Gallerex.Sdk;
    using Gallerex.Sdk.Codes;
	using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

	// ==========================================================================================
	/// <summary>
	/// DocRaceEntity
	/// </summary>	
    public class DocRaceEntity
        :   DocBaseEntity
        ,   ICloneable
#if true
        ,   IComparable
#endif
	{
        #region Member
        // ----------------------------------------------------------------------------------
        public static DocRaceEntity         INVALID;
        #endregion
        #region Accessor
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public override int Id { get { return DocRace.RaceId; } }
        // ----------------------------------------------------------------------------------
        public override DataStatusCode DataStatusCode { get { return DocRace.DataStatusCode; } set { DocRace.DataStatusCode = value; } }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public DocRace                      DocRace { get; set; }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public List<DocRaceRival>           DocRaceRivalList { get; set; }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public Dictionary<LanguageCode, DocRaceText> DocRaceTextDictionary { get; set; }
        // ----------------------------------------------------------------------------------
        [XmlIgnore]
        public bool                         Modified
        {
            get
            {
                if (base.Modified || DocRace.Modified) { return true; }
                foreach (DocRaceRival docRaceRival in DocRaceRivalList) { if (docRaceRival.Modified) { return true; } }
                foreach (var _docRaceText in DocRaceTextDictionary) { if (_docRaceText.Value.Modified) { return true; } }
                return false;
            }
        }
        // ----------------------------------------------------------------------------------
        public string                       RaceName
        {
            get
            {
                DocRaceText docRaceText = DocRaceTextDictionary[ToolDataContainer.LanguageCode];
                string _raceName = docRaceText.RaceName;
                return _raceName;
            }
        }
        #endregion
        // ==========================================================================================
        /// <summary>
        /// static初期化子
        /// </summary>        
        static DocRaceEntity()
        {
            DocRace                   docRace                    = DocRace.INVALID;
            List<DocRaceRival>        docRaceRivalList           = CreateRaceRivalList(-1);
            Dictionary<LanguageCode, 
                DocRaceText>          docRaceTextDictionary      = CreateRaceTextDictionary(-1);

            DocRaceEntity race = new DocRaceEntity { DocRace = docRace, DocRaceRivalList = docRaceRivalList, DocRaceTextDictionary = docRaceTextDictionary };

            INVALID = race;
        }
		// ----------------------------------------------------------------------------------
		/// <summary>
		/// 新しい Text を追加して返す
		/// </summary>
		/// <param name="srcLanguageCode"></param>
		/// <param name="languageCode"></param>
		/// <returns></returns>
		public override DocBaseText     AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            DocRaceText srcDocRaceText = DocRaceTextDictionary[srcLanguageCode];
            DocRaceText docRaceText = srcDocRaceText.Clone() as DocRaceText;
            docRaceText.LanguageCode = languageCode;
            DocRaceTextDictionary[languageCode] = docRaceText;
            return docRaceText;
        }
        // ----------------------------------------------------------------------------------
        public override void                     ResetModified()
        {
            modified = false;

            DocRace.ResetModified();

            foreach (DocRaceRival docRaceRival in DocRaceRivalList) { docRaceRival.ResetModified(); }

            foreach (KeyValuePair<LanguageCode, DocRaceText> keyValuePair in DocRaceTextDictionary)
            {
                DocRaceText docRaceText = keyValuePair.Value;
                docRaceText.ResetModified();
            }
        }
        #region interface IComparable
        // ----------------------------------------------------------------------------------
        public int                      CompareTo(Object obj)
        {
            DocRaceEntity o = obj as DocRaceEntity;

            DocRace oDocRace = o.DocRace;
            int diff = DocRace.CompareTo(oDocRace);
            if (diff == 0)
            {
                diff = this.DocRaceTextDictionary.Count.CompareTo(o.DocRaceTextDictionary.Count);
                if (diff == 0)
                {
                    foreach (var keyValuePair in this.DocRaceTextDictionary)
                    {
                        LanguageCode languageCode = keyValuePair.Key;
                        DocRaceText docRaceText = keyValuePair.Value;
                        DocRaceText oDocRaceText = o.DocRaceTextDictionary[languageCode];
                        diff = docRaceText.CompareTo(oDocRaceText);
                        if (diff != 0) { break; }
                    }
                }
            }
            return diff;
        }
		#endregion
		#region interface ICloneable
		// ----------------------------------------------------------------------------------
		public object                   Clone()
        {
            DocRaceEntity docRaceEntity = new DocRaceEntity();

            return DocRaceEntity.Copy(this, docRaceEntity);
        }
        // ----------------------------------------------------------------------------------
        public DocRaceEntity            Copy(DocRaceEntity docRaceEntity)
        {
            return DocRaceEntity.Copy(docRaceEntity, this);
        }
        // ----------------------------------------------------------------------------------
        public static DocRaceEntity     Copy(DocRaceEntity src, DocRaceEntity dst)
        {
            Dictionary<LanguageCode, DocRaceText> docRaceTextDictionary = new Dictionary<LanguageCode, DocRaceText>();
            foreach (var keyValuePair in src.DocRaceTextDictionary)
            {
                LanguageCode languageCode = keyValuePair.Key;
                DocRaceText docRaceText = keyValuePair.Value;
                docRaceTextDictionary.Add(languageCode, docRaceText.Clone() as DocRaceText);
            }

            List<DocRaceRival> docRaceRivalList = new List<DocRaceRival>();
            foreach (DocRaceRival docRaceRival in src.DocRaceRivalList)
            {
                docRaceRivalList.Add(docRaceRival.Clone() as DocRaceRival);
            }

            dst.DocRace                         = src.DocRace.Clone() as DocRace;
            dst.DocRaceTextDictionary           = docRaceTextDictionary;
            dst.DocRaceRivalList                = docRaceRivalList;
            return dst;
        }
        #endregion
        #region ToString
        // ----------------------------------------------------------------------------------
        public override string          ToString()
        {
            if (this != DocRaceEntity.INVALID)
            {
                return string.Format("{0:D4}:{1}", this.DocRace.RaceId, DocRaceTextDictionary[ToolDataContainer.LanguageCode].RaceName);
            }
            return "--------";
        }
        #endregion
        #region create
        // ----------------------------------------------------------------------------------
        private static List<DocRaceRival>               CreateRaceRivalList(int raceId)
        {
            List<DocRaceRival> docRaceRivalList = new List<DocRaceRival>();

            return docRaceRivalList;
        }
        // ----------------------------------------------------------------------------------
        private static Dictionary<LanguageCode, DocRaceText>       CreateRaceTextDictionary(int raceId)
        {
            List<LanguageCode> languageCodeList = new List<LanguageCode>() { ToolDataContainer.LanguageCode };
            return CreateRaceTextDictionary(raceId, languageCodeList);
        }
        // ----------------------------------------------------------------------------------
        private static Dictionary<LanguageCode, DocRaceText>       CreateRaceTextDictionary(int raceId, List<LanguageCode> languageCodeList)
        {
            Dictionary<LanguageCode, DocRaceText> docRaceTextDictionary = new Dictionary<LanguageCode, DocRaceText>();
            foreach (LanguageCode _languageCode in languageCodeList)
            {
                DocRaceText _docRaceText = DocRaceText.Create(raceId, _languageCode);
                docRaceTextDictionary.Add(_languageCode, _docRaceText);
            }
            return docRaceTextDictionary;
        }
        // ----------------------------------------------------------------------------------
        public static DocRaceEntity Create(int raceId, PlayTypeCode playTypeCode, List<LanguageCode> languageCodeList)
        {
            DocRace					docRace  = DocRace.Create(raceId, playTypeCode);
            List<DocRaceRival>		docRaceRivalList = new List<DocRaceRival>();
            Dictionary<LanguageCode, 
                DocRaceText>        docRaceTextDictionary = CreateRaceTextDictionary(raceId, languageCodeList);
            DocRaceEntity           docRaceEntity = new DocRaceEntity
            {
                DocRace					= docRace
            , DataStatusCode			= Gallerex.Sdk.Codes.DataStatusCode.New
            , DocRaceTextDictionary		= docRaceTextDictionary
            , DocRaceRivalList			= docRaceRivalList
            };
            return docRaceEntity;
        }
        #endregion
        // ==========================================================================================    
        // ----------------------------------------------------------------------------------
        /// <summary>
        /// </summary>
        /// <param name="docRaceList"></param>
        /// <param name="docMonsterDashTextDictionary"></param>
        /// <param name="docRaceRivalList"></param>
        /// <returns></returns>
        public static List<DocRaceEntity>            SetupEntity(List<DocRace> docRaceList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary, List<DocRaceRival> docRaceRivalList)
        {
            List<DocRaceEntity> docRaceEntityList = new List<DocRaceEntity>();
            foreach (DocRace _docRace in docRaceList)
            {
                int raceId = _docRace.RaceId;

                // レーステキスト
                Dictionary<LanguageCode, DocRaceText> docRaceTextDictionary = new Dictionary<LanguageCode, DocRaceText>();
                foreach (var keyValuePair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = keyValuePair.Value;
                    foreach (DocRaceText docRaceText in docMonsterDashText.DocRaceTextList)
                    {
                        if (docRaceText.RaceId == raceId)
                        {
                            docRaceTextDictionary.Add(docRaceText.LanguageCode, docRaceText);
                        }
                    }
                }

                // ライバル
                List<DocRaceRival> docRaceRivalList_Race = new List<DocRaceRival>();
                foreach (DocRaceRival _docRaceRival in docRaceRivalList)
                {
                    if (_docRaceRival.RaceId == raceId)
                    {
                        docRaceRivalList_Race.Add(_docRaceRival);
                    }
                }

                docRaceRivalList_Race.Sort(delegate (DocRaceRival docRaceRivalA, DocRaceRival docRaceRivalB) { return docRaceRivalA.EntryId.CompareTo(docRaceRivalB.EntryId); });

                // ガチャ抽選トロフィーが存在する場合は抜く（表示・編集してほしくない為）
                var _list = _docRace.RaceTrophyRewardList.FindAll(delegate (DocRace.RaceTrophyReward _raceTrophyReward) { return _raceTrophyReward.RaceTrophyCode != RaceTrophyCode.Lottery; });
                _docRace.RaceTrophyRewardList = _list;

                DocRaceEntity _docRaceEntity = new DocRaceEntity
                {
                    DocRace							= _docRace
                ,   DocRaceTextDictionary			= docRaceTextDictionary
                ,   DocRaceRivalList				= docRaceRivalList_Race
                };

                docRaceEntityList.Add(_docRaceEntity);
            }

            return docRaceEntityList;
        }
	}
}
