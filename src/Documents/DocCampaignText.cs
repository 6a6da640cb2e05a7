/*
 * Holds one campaign's text for one language, keeping the campaign id and name in the base class's
 * id and name fields. Create makes a blank New text for an id and a language, DataCampaignText
 * exports it as a data row, and ordering sorts by campaign id, then by language.
 */
namespace Gallerex.MonsterDash.Documents {
	using Gallerex.MonsterDash.Data;
	using Gallerex.Sdk.Codes;
	using Gallerex.Sdk.Util;
	using Gallerex.Sdk.Documents;
	using System;
	using System.Xml.Serialization;


	/// <summary>
	/// jErXOp
	/// <br/>escape_ex e[uőOɏWJĂ
	/// </summary>
	public class DocCampaignText : DocBaseText, ICloneable, IComparable {
		public static DocCampaignText INVALID;
		static DocCampaignText() {
			INVALID = new DocCampaignText();
			// The sentinel pairs id -1 with a language value cast from -1.
			INVALID = new DocCampaignText() {CampaignId = -1, LanguageCode = (LanguageCode)(-1)};
		}

		#region Property
		/// <summary>
		/// 𖄂ߌȂ-1<br/>
		/// DataCampaignText.idɂ́ADataCampaignText.campaign_nameĂB
		/// </summary>
		[XmlIgnore]
		override public int Id {
			get { return CampaignId; }
		}


		/// <summary>
		/// A new row on each get; the language is stored as its integer value and Description comes
		/// from the base class.
		/// </summary>
		[XmlIgnore]
		public DataCampaignText DataCampaignText {
			get {
				DataCampaignText dataCampaignText = new DataCampaignText() {
					campaign_id = CampaignId,
					language = (int)LanguageCode,
					campaign_name = CampaignName,
					description = Description
				};
				return dataCampaignText;
			}
		}

		/// <summary>
		/// jEID
		/// </summary>
		public int CampaignId
		{
			// Reads and writes the inherited _Id directly, so CampaignId and Id always agree.
			get { return _Id; }
			set { _Id = value; }
		}

		/// <summary>
		/// jEXN
		/// </summary>
		public string CampaignName
		{
			get { return Name; }
			set { Name = value; }
		}

		/// <summary>
		/// ό͂ꂽl萳ȒlǂBVALID_INTn
		/// </summary>
		[XmlIgnore]
		public bool IsValid {
			get {
				return Validator.isValidId(CampaignId);
			}
		}
		#endregion

		#region IComparable
		public int CompareTo(object obj) {
			DocCampaignText comp = obj as DocCampaignText;
			int comparison = CampaignId.CompareTo(comp.CampaignId);
			// Language breaks ties, so (5, language 1) sorts before (5, language 2), and both sort
			// before (6, language 0).
			if (comparison == 0) {
				comparison = LanguageCode.CompareTo(comp.LanguageCode);
			}
			return comparison;
		}
		#endregion

		#region ICloneable
		public Object Clone() {
			DocCampaignText DocCampaignText = new DocCampaignText();
			return Copy(this, DocCampaignText);
		}

		/// <summary>
		/// jЂ̃CX^XɕϐlRs[B
		/// </summary>
		public DocCampaignText Copy(DocCampaignText DocCampaignText) {
			// The argument is the source; this instance is overwritten.
			return Copy(DocCampaignText, this);
		}
		/// <summary>
		/// моCX^Xɕ(`klXɂRs[)
		/// </summary>
		public static DocCampaignText Copy(DocCampaignText src, DocCampaignText dst) {
			return Util.Copy(src, dst);
		}

		#endregion


		#region Object
		public override string ToString() {
			if (IsValid) {
				// Valid id 7 named Spring prints as 0007 : Spring.
				return string.Format("{0:D4} : {1}", CampaignId, CampaignName);
			} else {
				return "--------";
			}
		}
		#endregion

		
		/// <summary>
		/// VKo[I^ɃCX^Xo^B<br/>
		/// campaign_name, descriptionNAɂȂB
		/// </summary>
		public static DocCampaignText Create(int campaignId, LanguageCode languageCode) {
			// Name and Description are left unset here.
			var docCampaignText = new DocCampaignText() {
				DataStatusCode = DataStatusCode.New,
				CampaignId = campaignId,
				LanguageCode = languageCode
			};
			return docCampaignText;
		}
	}

}
