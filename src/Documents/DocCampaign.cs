/*
 * Holds one campaign's editable core record: its id, a type code, a JSON parameter string and a
 * memo. Every property setter raises the inherited modified flag, which the owning entity reads to
 * detect unsaved edits. Create builds a new record whose Param is the JSON of an empty
 * CampaignParam. The DataCampaign property turns the record into a fresh data row for export.
 * Clone and Copy both go through Util.Copy, while ordering and text output key on CampaignId.
 */
namespace Gallerex.MonsterDash.Documents
{
	using System;
	using System.Collections.Generic;
	using MonsterDash.Codes;
	using Gallerex.MonsterDash.Data;
	using Gallerex.Sdk;
	using Gallerex.Sdk.Util;
	using Gallerex.Sdk.Codes;
	using System.Xml.Serialization;
	using Gallerex.Sdk.Documents;

	/// <summary>
	/// jErXOp
	/// <br/>escape_ex e[uőOɏWJĂ
	/// </summary>
	public class DocCampaign : DocBase, ICloneable, IComparable
	{
		/// <summary>
		/// Shared sentinel with CampaignId -1; the entity class's INVALID wraps this same instance
		/// as its core.
		/// </summary>
		public static DocCampaign INVALID;
		static DocCampaign(){
			INVALID = new DocCampaign();
			INVALID = new DocCampaign() {CampaignId = -1};
		}
		#region Campaign NhQ[Wp
		public class TargetStage {
			/// <summary>
			/// NhQ[WΏۂł̏B
			/// </summary>
			public List<int> stageIdList;
		}
		#endregion
		#region Campaign sWp
		public class CampaignParam {
			public List<int> stageIdList;

			/// <summary>
			/// NhQ[W݂zuꍇɕ\镶
			/// </summary>
			public String showText;
		}
		#endregion



		#region Field
		/// <summary>
		/// Starts at -1, the value the sentinel uses, until Create or the setter assigns a real id.
		/// </summary>
		private int campaignId = -1;								// ID@OED
		private CampaignTypeCode campaignTypeCode = CampaignTypeCode.INVALID;		// CDeBbNXe[NڏޏȂɓꂳבOɏŞB

		/// <summary>
		///  "Л©2 Ȃ̏(${camp_scenario_level_1_text_id})i
		///  <br/>
		///  objectToJson(newparam,1)ŏoĂ
		/// </summary>
		private string param = "";

		private string memo = "";
		
		#endregion

		#region Property
		/// <summary>
		/// CD
		/// </summary>
		[XmlIgnore]
		override public int Id{
			get { return CampaignId; }
		}

		/// <summary>
		/// Builds a new data row on every get, so edits to the returned row do not flow back into
		/// this record; the type code is stored as its integer value.
		/// </summary>
		[XmlIgnore]
		public DataCampaign DataCampaign {
			get {
				DataCampaign dataCampaign = new DataCampaign() {
					campaign_id = CampaignId,
					campaign_type = (int)CampaignTypeCode,
					param = Param
				};
				return dataCampaign;
			}
		}
		
		/// <summary>
		/// ID@OED
		/// </summary>
		public int CampaignId
		{
			get { return campaignId; }
			// Setters raise modified even when the new value equals the old one.
			set { campaignId = value; modified = true; }
		}

		/// <summary>
		/// ^Cv@CDeBbNXeʽė񋓂łȂXPC
		/// </summary>
		public CampaignTypeCode CampaignTypeCode
		{
			get { return campaignTypeCode; }
			set { campaignTypeCode = value; modified = true; }
		}

		/// <summary>
		/// ^Cv@CDeBbNXeʽė񋓂łȂXPC
		/// <br/>
		/// "Л©2 Ȃ̏(${camp_scenario_level_1_text_id})
		///  <br/>
		///  objectToJson(newparam,1)ŏoĂ
		/// </summary>
		public string Param
		{
			get { return param; }
			set { param = value; modified = true; }
		}

		/// <summary>
		/// Memõe[uɓo^Ă邪Aۂ̃Q[ڍlƂĖgpB
		/// </summary>
		public string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}

		/// <summary>
		/// ό͂ꂽl萳ȒlǂB
		/// </summary>
		[XmlIgnore]
		public bool IsValid {
			get {
				return Validator.isValidId(CampaignId);
			}
		}

		/// <summary>
		/// GgȂ̂Ŏ؂ɖOݒ肷B<br/>
		/// ̃t^传
		/// </summary>
		[XmlIgnore]
		public string CampaignTypeCodeName {
			get {
				// The name is resolved on each call for the tool's current language, so it follows
				// a language switch; it relies on the container holding an entry for this type
				// code.
				var monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				var docCode = monsterDashCodeContainer.CampaignTypeCodeDictionary[CampaignTypeCode];
				var codeName = docCode.codeName;
				return codeName;
			}
		}
		#endregion

		#region IComparable
		public int CompareTo(object obj)
        {
            DocCampaign comp = obj as DocCampaign;
			// Orders by CampaignId alone, so two campaigns with equal ids compare as 0.
			return CampaignId.CompareTo(comp.CampaignId);
        }
		#endregion

		#region ICloneable
		public Object Clone()
        {
			DocCampaign docCampaign = new DocCampaign();
			return Copy(this, docCampaign);
        }

        /// <summary>
		/// jЂ̃CX^XɕϐlRs[B
		/// </summary>
		public DocCampaign Copy(DocCampaign docCampaign)
        {
            // The argument is the source and this instance receives its values.
            return Copy(docCampaign, this);
        }

        /// <summary>
		/// моCX^Xɕ(`klXɂRs[)
        /// </summary>
		public static DocCampaign Copy(DocCampaign src, DocCampaign dst)
        {
			return Util.Copy(src, dst);
		}

		#endregion

		#region Object
		public override string ToString()
		{
			if(IsValid){
				// D4 pads to four digits, so id 7 prints as 0007, while longer ids print in full.
				return string.Format("{0:D4}", CampaignId);
			} else {
				return "--------";
			}
		}
		#endregion

		/// <summary>
		/// VKo[I^ɃCX^Xo^B<br/>
		/// paramObjectToJsonOy歴OȍX̒lGgRs[B
		/// </summary>
		public static DocCampaign Create(int campaignId)
		{			
			// An empty parameter still carries both keys, so Param starts as
			// {"stageIdList":[],"showText":""} rather than an empty string.
			var emptyCampaignParam = new CampaignParam() {
				stageIdList = new List<int>(),
				showText = ""
			};

			var emptyCampaignParamText = Newtonsoft.Json.JsonConvert.SerializeObject(emptyCampaignParam);

			// The CampaignId and Param setters raise modified, so a freshly created record is both
			// New and modified.
			var docCampaign = new DocCampaign() {
				DataStatusCode = DataStatusCode.New,
				CampaignId = campaignId,
				Param = emptyCampaignParamText
			};
			return docCampaign;	
		}
	}
}
