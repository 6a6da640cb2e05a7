/*
 * Orders DocCampaignEntity objects by one chosen key: campaign id, data status, campaign type or
 * the campaign name in one language. The instance Compare passes its stored sort, SortOrder and
 * language to the static overload, which can also be called directly.
 */
using System.Collections;
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents{
	public class DocCampaignEntityComparator : Comparator, IComparer<DocCampaignEntity>{
		public enum Sort {
			NONE,
			CAMPAIGN_ID,
			DATA_STATUS,
			CAMPAIGN_NAME,
			CAMPAIGN_TYPE,
		}
		/// <summary>
		/// With no arguments the comparer sorts by campaign id. The language is read from
		/// ToolDataContainer when each comparer is built, not when it compares.
		/// </summary>
		private Sort sort = Sort.CAMPAIGN_ID;
		private LanguageCode languageCode = ToolDataContainer.LanguageCode;


		public DocCampaignEntityComparator(){
		}

		public DocCampaignEntityComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			this.sort = sort;
			this.SortOrder = sortOrder;
			this.languageCode = languageCode;
		}
		public DocCampaignEntityComparator(Sort sort, SortOrder sortOrder) : this(sort, sortOrder, ToolDataContainer.LanguageCode){
		}

		public int Compare(DocCampaignEntity x, DocCampaignEntity y){
			int ret = Compare(x, y, this.sort, this.SortOrder, this.languageCode);
			return ret;
		}

		public static int Compare(DocCampaignEntity x, DocCampaignEntity y, Sort sort, SortOrder sortOrder, LanguageCode languageCode){
			switch(sort){
				case Sort.CAMPAIGN_ID:
					return Comparator.compare(x.DocCampaign.CampaignId  , y.DocCampaign.CampaignId  , sortOrder);
				case Sort.DATA_STATUS:
					return Comparator.compare((int)x.DataStatusCode , (int)y.DataStatusCode , sortOrder);
				case Sort.CAMPAIGN_TYPE:
					return Comparator.compare((int)x.DocCampaign.CampaignTypeCode , (int)y.DocCampaign.CampaignTypeCode , sortOrder);
				case Sort.CAMPAIGN_NAME:
					// Both entities must hold text for languageCode, or the dictionary lookup
					// throws KeyNotFoundException.
					return Comparator.compare(x.DocCampaignTextDictionary[languageCode].CampaignName , y.DocCampaignTextDictionary[languageCode].CampaignName , sortOrder);
			}
			// NONE, or any value without a case, makes every pair compare as equal.
			return 0;
		}

	}
}
