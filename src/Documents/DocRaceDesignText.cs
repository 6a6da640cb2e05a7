/*
 * Stores one language's name for a race design, mapping RaceDesignId and RaceDesignName onto the
 * inherited _Id and Name members.
 */
using System;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

using Gallerex.Sdk.Maths;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;


namespace Gallerex.MonsterDash.Documents
{
	/*****
	* レース設計(テキスト)管理クラス
	*****/
    public class DocRaceDesignText : DocBaseText, ICloneable, IComparable
	{
		new public static DocRaceDesignText INVALID;

		static DocRaceDesignText()
		{
            INVALID = new DocRaceDesignText();
			DocRaceDesignText _INVALID = new DocRaceDesignText
			{
                RaceDesignId = -1,
				LanguageCode = (LanguageCode)(-1),
			};
			INVALID = _INVALID;
		}

		/*****
		 * バインド
		*****/
		[System.Xml.Serialization.XmlIgnore]
        public override int Id { get { return RaceDesignId; } }

        /// <summary>
        /// Id, RaceDesignId and the inherited _Id are one value, so setting RaceDesignId also
        /// changes Id.
        /// </summary>
        public int RaceDesignId
		{
			get {
				return _Id;
			}

			set {
				_Id = value;
			}
		}

		public string RaceDesignName
		{
			get {
				return Name;
			}
			set {
				Name = value;
			}
		}

		/* You must be redefine */
		[System.Xml.Serialization.XmlIgnore]
        public bool IsValid { get { return Validator.isValidId(RaceDesignId); } }

		/* You must be redefine */
		public int CompareTo(object obj)
		{
            DocRaceDesignText docRaceDesignText = obj as DocRaceDesignText;

            // Orders by design id first and falls back to LanguageCode only on a tie. Texts for
            // design 3 sort before design 4 whatever their languages, and two texts for design 3
            // sort by language.
            int ret = RaceDesignId.CompareTo(docRaceDesignText.RaceDesignId);

			if (ret == 0)
			{
				ret = LanguageCode.CompareTo(docRaceDesignText.LanguageCode);
			}

			return ret;
		}

		/*****
		 * アイテムのコピー関連
		*****/
		public object Clone()
		{
            DocRaceDesignText docRaceDesignText = new DocRaceDesignText();
            return Copy(this, docRaceDesignText);
		}

        public DocRaceDesignText Copy(DocRaceDesignText docRaceDesignText)
		{
			return Copy(docRaceDesignText, this);
		}

        public static DocRaceDesignText Copy(DocRaceDesignText src, DocRaceDesignText dst)
		{
            return Util.Copy<DocRaceDesignText>(src, dst);
		}

		/*****
		 * 操作メソッド
		*****/
		public override string ToString()
		{
			if (IsValid)
			{
				// The separator has spaces: id 7 named Sprint prints "0007 : Sprint", unlike the
				// entity's "0007:Sprint".
				return string.Format("{0:D4} : {1}", RaceDesignId, RaceDesignName);
			}
			else
			{
				return "--------";
			}
		}

        public static DocRaceDesignText Create(int raceDesignId, LanguageCode languageCode)
        {
            // A new text gets the New status and its two keys; RaceDesignName is left for the
            // caller to fill in.
            DocRaceDesignText docRaceDesignText = new DocRaceDesignText
            {
                DataStatusCode = DataStatusCode.New,

                RaceDesignId = raceDesignId,
                LanguageCode = languageCode,
            };

            return docRaceDesignText;
        }
	}
}
