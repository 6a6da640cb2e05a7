/*
 * Pairs a DocRaceDesign with its localized DocRaceDesignText entries, keyed by language, so a
 * design and its names are handled as one entity. Create builds both parts for a list of
 * languages. SetupEntity rebuilds them from loaded designs and per-language text collections, and
 * AddNewText adds a language by cloning an existing one. Id and status read through to the wrapped
 * design, while Modified and ResetModified cover the design and every text. Display names come
 * from the entry for ToolDataContainer.LanguageCode, which must be present.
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
	* レース設計管理クラス
	*****/
	public class DocRaceDesignEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// Sentinel built in the static constructor around DocRaceDesign.INVALID. It has a single
		/// text entry under whatever ToolDataContainer.LanguageCode held when the type was first
		/// initialised.
		/// </summary>
		new public static DocRaceDesignEntity INVALID;

		static DocRaceDesignEntity()
		{
            DocRaceDesign docRaceDesign = DocRaceDesign.INVALID;
            Dictionary<LanguageCode, DocRaceDesignText> docRaceDesignTextDictionary = CreateRaceDesignTextDictionary(-1);

            DocRaceDesignEntity _INVALID = new DocRaceDesignEntity
			{
                DocRaceDesign = docRaceDesign,
                DocRaceDesignTextDictionary = docRaceDesignTextDictionary,
			};
			INVALID = _INVALID;
		}

		/*****
		 * バインド
		*****/
		[XmlIgnore]
        public override int Id { get { return this.DocRaceDesign.RaceDesignId; } }

        /// <summary>
        /// The status lives only on the wrapped design, so DocRaceDesign must be assigned before
        /// this property is read or written.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get 
            { 
                return DocRaceDesign.DataStatusCode; 
            }
            set
            {
                DocRaceDesign.DataStatusCode = value;
            }
        }

        [XmlIgnore]
        public DocRaceDesign DocRaceDesign { get; set; }

        [XmlIgnore]
        public Dictionary<LanguageCode, DocRaceDesignText> DocRaceDesignTextDictionary { get; set; }

		[XmlIgnore]
		public bool Modified
		{
			// True as soon as the entity flag, the design or any one text reports a change; the
			// loop stops at the first modified text.
			get
			{
				// 主キーであるIDは編集できないので考慮しない
                bool ret = base.Modified || this.DocRaceDesign.Modified;


                foreach (KeyValuePair<LanguageCode, DocRaceDesignText> keyValuePair in DocRaceDesignTextDictionary)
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

		public string RaceDesignName
		{
			get {
                // The indexer throws KeyNotFoundException when there is no text for the current
                // tool language, for example when SetupEntity found none for this design in that
                // language.
                DocRaceDesignText docRaceDesignText = DocRaceDesignTextDictionary[Gallerex.Sdk.ToolDataContainer.LanguageCode];
                string ret = docRaceDesignText.RaceDesignName;
                return ret;
            }
		}

		/*****
		 * 多言語対応メソッド群
		*****/
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
            // The source language must already have an entry. The clone is relabelled and stored
            // through the indexer, so an existing entry for the target replaces rather than
            // rejects. Copying from language A to B leaves A unchanged and gives B an independent
            // copy labelled B.
            DocRaceDesignText srcDocRaceDesignText = DocRaceDesignTextDictionary[srcLanguageCode];
            DocRaceDesignText dstDocRaceDesignText = srcDocRaceDesignText.Clone() as DocRaceDesignText;

            dstDocRaceDesignText.LanguageCode = languageCode;
            DocRaceDesignTextDictionary[languageCode] = dstDocRaceDesignText;

            return dstDocRaceDesignText;
		}

		public override void ResetModified()
		{
			// Clears the same three levels that Modified reads: the entity flag, the design, and
			// each text.
			modified = false;
			this.DocRaceDesign.ResetModified();
            foreach (KeyValuePair<LanguageCode, DocRaceDesignText> keyValuePair in DocRaceDesignTextDictionary)
            {
                keyValuePair.Value.ResetModified();
            }
		}

		/* You must be redefine */
		public int CompareTo(object obj)
		{
            DocRaceDesignEntity docRaceDesignEntity = obj as DocRaceDesignEntity;
            return this.Id.CompareTo(docRaceDesignEntity.Id);
		}

		/*****
		 * アイテムのコピー関連
		*****/
		public object Clone()
		{
            DocRaceDesignEntity docRaceDesignEntity = new DocRaceDesignEntity();
            return Copy(this, docRaceDesignEntity);
		}

        public DocRaceDesignEntity Copy(DocRaceDesignEntity docRaceDesignEntity)
		{
			return Copy(docRaceDesignEntity, this);
		}

        public static DocRaceDesignEntity Copy(DocRaceDesignEntity src, DocRaceDesignEntity dst)
        {
            // Each text is cloned into a new dictionary before assignment, so dst ends up with its
            // own dictionary instead of sharing src's.
            Dictionary<LanguageCode, DocRaceDesignText> docRaceDesignTextDictionary = new Dictionary<LanguageCode, DocRaceDesignText>();
            foreach (KeyValuePair<LanguageCode, DocRaceDesignText> keyValuePair in src.DocRaceDesignTextDictionary)
            {
                LanguageCode languageCode = keyValuePair.Key;
                DocRaceDesignText docRaceDesignText = keyValuePair.Value;
                docRaceDesignTextDictionary.Add(languageCode, docRaceDesignText.Clone() as DocRaceDesignText);
            }

            dst.DocRaceDesign = src.DocRaceDesign.Clone() as DocRaceDesign;
            dst.DocRaceDesignTextDictionary = docRaceDesignTextDictionary;

            return dst;
		}

		/*****
		 * 操作メソッド
		*****/
		public override string ToString()
		{
			if (this != INVALID)
			{
                // Id 5 named Sprint prints as "0005:Sprint"; this needs a text for the current
                // tool language.
                return string.Format("{0:D4}:{1}", DocRaceDesign.RaceDesignId, DocRaceDesignTextDictionary[ToolDataContainer.LanguageCode].RaceDesignName);
			}
			else
			{
				return "--------";
			}
		}

		private static Dictionary<LanguageCode, DocRaceDesignText> CreateRaceDesignTextDictionary(int raceDesignId)
		{
            // Shorthand that creates a text for the current tool language alone.
            return CreateRaceDesignTextDictionary(raceDesignId, new List<LanguageCode> { ToolDataContainer.LanguageCode });
		}

        /// <summary>
        /// Duplicate codes in languageCodeList make Dictionary.Add throw. An empty list yields an
        /// empty dictionary, after which the name lookups fail.
        /// </summary>
        private static Dictionary<LanguageCode, DocRaceDesignText> CreateRaceDesignTextDictionary(int raceDesignId, List<LanguageCode> languageCodeList)
		{
            Dictionary<LanguageCode, DocRaceDesignText> raceDesignTextDictionary = new Dictionary<LanguageCode, DocRaceDesignText>();

            foreach (LanguageCode languageCode in languageCodeList)
			{
                DocRaceDesignText raceDesignText = DocRaceDesignText.Create(raceDesignId, languageCode);
                raceDesignTextDictionary.Add(languageCode, raceDesignText);
			}

            return raceDesignTextDictionary;
		}

        public static DocRaceDesignEntity Create(int RaceDesignId, List<LanguageCode> languageCodeList)
        {
            DocRaceDesign docRaceDesign = DocRaceDesign.Create(RaceDesignId);

            Dictionary<LanguageCode, DocRaceDesignText> docRaceDesignTextDictionary = CreateRaceDesignTextDictionary(RaceDesignId, languageCodeList);

            // DocRaceDesign is assigned before DataStatusCode, because the initializer runs in
            // written order and the status setter writes through to that design.
            DocRaceDesignEntity docRaceDesignEntity = new DocRaceDesignEntity
            {
                DocRaceDesign = docRaceDesign,
                DataStatusCode = DataStatusCode.New,
                DocRaceDesignTextDictionary = docRaceDesignTextDictionary,
            };

            return docRaceDesignEntity;
        }

		/// <summary>
		/// For each design, every language's text list is scanned for entries with the same
		/// RaceDesignId. Each match is keyed by the text's own LanguageCode, not the outer
		/// dictionary key. Two matches with the same LanguageCode make Add throw, and a design with
		/// no text in some language simply lacks that key.
		/// </summary>
		public static List<DocRaceDesignEntity> SetupEntity(List<DocRaceDesign> docRaceDesignList,
                                                            Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
            List<DocRaceDesignEntity> docRaceDesignEntityList = new List<DocRaceDesignEntity>();

			foreach (DocRaceDesign docRaceDesign in docRaceDesignList)
			{
                Dictionary<LanguageCode, DocRaceDesignText> docRaceDesignTextDictionary = new Dictionary<LanguageCode, DocRaceDesignText>();
                int RaceDesignId = docRaceDesign.RaceDesignId;
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> keyValuePair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = keyValuePair.Value;
                    foreach (DocRaceDesignText docRaceDesignText in docMonsterDashText.DocRaceDesignTextList)
                    {
                        if (docRaceDesignText.RaceDesignId == RaceDesignId)
                        {
                            docRaceDesignTextDictionary.Add(docRaceDesignText.LanguageCode, docRaceDesignText);
                        }
                    }
                }

                DocRaceDesignEntity docRaceDesignEntity = new DocRaceDesignEntity
                {
                    DocRaceDesign = docRaceDesign,
                    DocRaceDesignTextDictionary = docRaceDesignTextDictionary,
                };

                docRaceDesignEntityList.Add(docRaceDesignEntity);
			}

			return docRaceDesignEntityList;
		}
	}
}
