/*
 * Pairs a DocRaceSeries with its localized DocRaceSeriesText entries, keyed by language, and keeps
 * id, status and change tracking in step across both. Create builds a series of a given play type
 * plus one text per requested language. SetupEntity rebuilds entities from loaded series and
 * per-language text collections, and on the way drops trophy rewards coded NONE from each series.
 * CompareTo orders entities by series, then by text count, then text by text. Copy and Clone
 * rebuild the text dictionary from clones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

using Gallerex.Sdk.Maths;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/*****
	* レースシリーズ
	*****/
    public class DocRaceSeriesEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// Sentinel around DocRaceSeries.INVALID, with one text under the tool language current at
		/// type initialisation; ToString prints dashes for it.
		/// </summary>
		new public static DocRaceSeriesEntity INVALID;

		static DocRaceSeriesEntity()
		{
            DocRaceSeries docRaceSeries = DocRaceSeries.INVALID;
            Dictionary<LanguageCode, DocRaceSeriesText> docRaceSeriesTextDictionary = CreateRaceSeriesTextDictionary(-1);

            DocRaceSeriesEntity _INVALID = new DocRaceSeriesEntity
			{
                DocRaceSeries = docRaceSeries,
                DocRaceSeriesTextDictionary = docRaceSeriesTextDictionary,
			};
			INVALID = _INVALID;
		}

		/*****
		 * バインド
		*****/
		[XmlIgnore]
        public override int Id { get { return this.DocRaceSeries.RaceSeriesId; } }

        /// <summary>
        /// The status is stored only on the wrapped series, so DocRaceSeries must be set before
        /// this property is used.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get { return DocRaceSeries.DataStatusCode; }
            set
            {
                DocRaceSeries.DataStatusCode = value;
            }
        }

        [XmlIgnore]
        public DocRaceSeries DocRaceSeries { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocRaceSeriesText> DocRaceSeriesTextDictionary { get; set; }

		[XmlIgnore]
		public bool Modified
		{
			// Short-circuits: the result is true for the entity flag or the series without
			// scanning texts, and otherwise true at the first modified text.
			get
			{
				// 主キーであるIDは編集できないので考慮しない
                bool ret = base.Modified || this.DocRaceSeries.Modified;

                foreach (KeyValuePair<LanguageCode, DocRaceSeriesText> keyValuePair in DocRaceSeriesTextDictionary)
                {
                    if (keyValuePair.Value.Modified)
                    {
                        ret = true;
                        break;
                    }
                }

                return ret;
			}
		}

		public string RaceSeriesName
		{
			get {
                // Requires a text for ToolDataContainer.LanguageCode; the dictionary indexer
                // throws when that language is missing.
                DocRaceSeriesText docRaceSeriesText = DocRaceSeriesTextDictionary[ToolDataContainer.LanguageCode];
                string ret = docRaceSeriesText.RaceSeriesName;
                return ret;
            }
		}

		/*****
		 * 多言語対応メソッド群
		*****/
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
            // Clones the source-language text, relabels it, and stores it under the target
            // language, replacing any entry already there; the source language must exist.
            DocRaceSeriesText srcDocRaceSeriesText = DocRaceSeriesTextDictionary[srcLanguageCode];
            DocRaceSeriesText dstDocRaceSeriesText = srcDocRaceSeriesText.Clone() as DocRaceSeriesText;

            dstDocRaceSeriesText.LanguageCode = languageCode;
            DocRaceSeriesTextDictionary[languageCode] = dstDocRaceSeriesText;

            return dstDocRaceSeriesText;
		}

		public override void ResetModified()
		{
			// Clears the entity flag, the series, and each text, matching what Modified inspects.
			modified = false;
			this.DocRaceSeries.ResetModified();
            foreach (KeyValuePair<LanguageCode, DocRaceSeriesText> keyValuePair in DocRaceSeriesTextDictionary)
            {
                keyValuePair.Value.ResetModified();
            }
		}

		/* You must be redefine */
		public int CompareTo(object obj)
		{
            // The argument is cast with as, so it must be a DocRaceSeriesEntity.
            DocRaceSeriesEntity docRaceSeriesEntity0 = obj as DocRaceSeriesEntity;
            DocRaceSeries docRaceSeries0 = docRaceSeriesEntity0.DocRaceSeries;
            
            // Series order decides first; texts are compared only when the series compare equal.
            int ret = this.DocRaceSeries.CompareTo(docRaceSeries0);

			if (ret == 0)
			{
                // Next, the entity with fewer languages sorts first: 2 texts against 3 gives -1.
                ret = (DocRaceSeriesTextDictionary.Count).CompareTo(docRaceSeriesEntity0.DocRaceSeriesTextDictionary.Count);
                if (ret == 0)
				{
                    foreach (KeyValuePair<LanguageCode, DocRaceSeriesText> keyValuePair in DocRaceSeriesTextDictionary)
                    {
                        LanguageCode languageCode = keyValuePair.Key;
                        DocRaceSeriesText docRaceSeriesText1 = keyValuePair.Value;

                        // The counts match here, but the keys may still differ; the lookup throws
                        // KeyNotFoundException if the other entity lacks this language.
                        DocRaceSeriesText docRaceSeriesText2 = docRaceSeriesEntity0.DocRaceSeriesTextDictionary[languageCode];

                        ret = docRaceSeriesText1.CompareTo(docRaceSeriesText2);

                        // The first unequal text pair decides, so when several pairs differ the
                        // result depends on this dictionary's enumeration order.
                        if (ret != 0)
                        {
                            break;
                        }
                    }
				}
			}

			return ret;
		}

		/*****
		 * アイテムのコピー関連
		*****/
		public object Clone()
		{
            DocRaceSeriesEntity docRaceSeriesEntity = new DocRaceSeriesEntity();
            return Copy(this, docRaceSeriesEntity);
		}

        public DocRaceSeriesEntity Copy(DocRaceSeriesEntity docRaceSeriesEntity)
		{
			return Copy(docRaceSeriesEntity, this);
		}

        public static DocRaceSeriesEntity Copy(DocRaceSeriesEntity src, DocRaceSeriesEntity dst)
        {
            // Cloning each text into a new dictionary gives dst its own dictionary rather than
            // sharing src's.
            Dictionary<LanguageCode, DocRaceSeriesText> docRaceSeriesTextDictionary = new Dictionary<LanguageCode, DocRaceSeriesText>();
            foreach (KeyValuePair<LanguageCode, DocRaceSeriesText> keyValuePair in src.DocRaceSeriesTextDictionary)
            {
                LanguageCode languageCode = keyValuePair.Key;
                DocRaceSeriesText docRaceSeriesText = keyValuePair.Value;
                docRaceSeriesTextDictionary.Add(languageCode, docRaceSeriesText.Clone() as DocRaceSeriesText);
            }

            dst.DocRaceSeries = src.DocRaceSeries.Clone() as DocRaceSeries;
            dst.DocRaceSeriesTextDictionary = docRaceSeriesTextDictionary;

            return dst;
		}

		/*****
		 * 操作メソッド
		*****/
		public override string ToString()
		{
			if (this != INVALID)
			{
                // Series 3 named Spring Cup prints as "0003:Spring Cup", read from the
                // current-language text.
                return string.Format("{0:D4}:{1}", DocRaceSeries.RaceSeriesId, DocRaceSeriesTextDictionary[ToolDataContainer.LanguageCode].RaceSeriesName);
			}
			else
			{
				return "--------";
			}
		}

		private static Dictionary<LanguageCode, DocRaceSeriesText> CreateRaceSeriesTextDictionary(int raceSeriesId)
		{
            return CreateRaceSeriesTextDictionary(raceSeriesId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

        /// <summary>
        /// Duplicate codes in languageCodeList make Dictionary.Add throw. An empty list yields no
        /// texts, and the name lookups then fail.
        /// </summary>
        private static Dictionary<LanguageCode, DocRaceSeriesText> CreateRaceSeriesTextDictionary(int raceSeriesId, List<LanguageCode> languageCodeList)
		{
            Dictionary<LanguageCode, DocRaceSeriesText> raceSeriesTextDictionary = new Dictionary<LanguageCode, DocRaceSeriesText>();

            foreach (LanguageCode languageCode in languageCodeList)
			{
                DocRaceSeriesText raceSeriesText = DocRaceSeriesText.Create(raceSeriesId, languageCode);
                raceSeriesTextDictionary.Add(languageCode, raceSeriesText);
			}

            return raceSeriesTextDictionary;
		}

        public static DocRaceSeriesEntity Create(int raceSeriesId, PlayTypeCode playTypeCode, List<LanguageCode> languageCodeList)
        {
            // playTypeCode goes to the series document alone; the texts get just the id and
            // language.
            DocRaceSeries docRaceSeries = DocRaceSeries.Create(raceSeriesId, playTypeCode);

            Dictionary<LanguageCode, DocRaceSeriesText> docRaceSeriesTextDictionary = CreateRaceSeriesTextDictionary(raceSeriesId, languageCodeList);

            // DocRaceSeries is assigned before DataStatusCode, because the initializer runs in
            // order and the status setter writes into the series.
            DocRaceSeriesEntity docRaceSeriesEntity = new DocRaceSeriesEntity
            {
                DocRaceSeries = docRaceSeries,
                DataStatusCode = DataStatusCode.New,
                DocRaceSeriesTextDictionary = docRaceSeriesTextDictionary,
            };

            return docRaceSeriesEntity;
        }

		/// <summary>
		/// For each series, texts from every language collection are matched on RaceSeriesId and
		/// keyed by their own LanguageCode; a second match with the same LanguageCode makes Add
		/// throw.
		/// </summary>
		public static List<DocRaceSeriesEntity> SetupEntity(List<DocRaceSeries> docRaceSeriesList,
                                                            Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
            List<DocRaceSeriesEntity> docRaceSeriesEntityList = new List<DocRaceSeriesEntity>();

			foreach (DocRaceSeries docRaceSeries in docRaceSeriesList)
			{
                Dictionary<LanguageCode, DocRaceSeriesText> docRaceSeriesTextDictionary = new Dictionary<LanguageCode, DocRaceSeriesText>();
                int raceSeriesId = docRaceSeries.RaceSeriesId;
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> keyValuePair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = keyValuePair.Value;
                    foreach (DocRaceSeriesText docRaceSeriesText in docMonsterDashText.DocRaceSeriesTextList)
                    {
                        if (docRaceSeriesText.RaceSeriesId == raceSeriesId)
                        {
                            docRaceSeriesTextDictionary.Add(docRaceSeriesText.LanguageCode, docRaceSeriesText);
                        }
                    }
                }

                // 除外対象のドキュメントをTrophyRewardListから除外
                List<DocRaceSeries.RaceSeriesTrophyReward> docRaceSeriesTrophyRewardList
                    = docRaceSeries.RaceSeriesTrophyRewardList.FindAll((DocRaceSeries.RaceSeriesTrophyReward _raceSeriesTrophyReward)
                                                                        => (_raceSeriesTrophyReward.RaceSeriesTrophyCode != RaceSeriesTrophyCode.NONE));
                // 改めてTrophyRewardListに格納
                docRaceSeries.RaceSeriesTrophyRewardList = docRaceSeriesTrophyRewardList;              

                // The trophy reward list was replaced on the same DocRaceSeries object that came
                // from docRaceSeriesList. After this call, the caller's series also hold only the
                // rewards not coded NONE.
                DocRaceSeriesEntity docRaceSeriesEntity = new DocRaceSeriesEntity
                {
                    DocRaceSeries = docRaceSeries,
                    DocRaceSeriesTextDictionary = docRaceSeriesTextDictionary,
                };

                docRaceSeriesEntityList.Add(docRaceSeriesEntity);
			}

			// Entities come back in the order of docRaceSeriesList, one per series, even when a
			// series has no texts.
			return docRaceSeriesEntityList;
		}
	}
}
