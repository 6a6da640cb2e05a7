/*
 * Gathers the game's localized text tables for one language into a single tool document, with one
 * typed list per kind of text. CreateNewDocument sets the language and starts each list empty.
 * Modified reports true when the base document or any list reports a change, and ResetModified
 * clears every list and then the base. The same 36 lists appear in the property block, in
 * CreateNewDocument, in Modified and in ResetModified. A new kind of text must be added in all
 * four places, or it will start null or fall outside change tracking.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Generic;
using Gallerex.Sdk.Serialize;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ドキュメント
	/// </summary>
	public class DocMonsterDashText : DocTool
	{
		/// <summary>
		/// 新規ドキュメントを作る
		/// </summary>
		/// <param name="languageCode"></param>
		/// <returns></returns>
		public static DocMonsterDashText CreateNewDocument(LanguageCode languageCode)
		{
			// Each list is set to an empty collection, so a new document has no null lists when
			// Modified and ResetModified walk them. The order here matches the property block.
			DocMonsterDashText docMonsterDashText = new()
			{
				LanguageCode = languageCode,
				DocActionSkillTextList = [],
				DocAiTableTextList = [],
				DocBannerTextList = [],
				DocCampaignTextList = [],
				DocCheckPointItemTextList = [],
				DocCourseTextList = [],
				DocEntryRuleTextList = [],
				DocEvolutionBranchTextList = [],
				DocEvolutionGoodsTextList = [],
				DocEvolutionLineTextList = [],
				DocGachaTextList = [],
				DocGameBalanceTextList = [],
				DocGameDesignTextList = [],
				DocInviteFriendTextList = [],
				DocItemTextList = [],
				DocItemShopTextList = [],
				DocLandformTextList = [],
				DocLeaderSkillTextList = [],
				DocLoginBonusTextList = [],
				DocMailTextList = [],
				DocMarqueeTextList = [],
				DocMedalShopItemTextList = [],
				DocMissionTextList = [],
				DocMonsterTextList = [],
				DocPassiveSkillTextList = [],
				DocRaceTextList = [],
				DocRaceDesignTextList = [],
				DocRaceSeriesTextList = [],
				DocRewardTextList = [],
				DocRewardBoxTextList = [],
				DocRivalTextList = [],
				DocSerialCodeTextList = [],
				DocStageTextList = [],
				DocUserSegmentTextList = [],
				DocMatchingDesignTextList = [],
				DocMultiMatchDesignTextList = [],
			};

			return docMonsterDashText;
		}

		#region プロパティ

		/// <summary>
		/// LanguageCode is a plain auto-property, so changing it raises no modified flag of its
		/// own.
		/// </summary>
		public LanguageCode LanguageCode { get; set; }

		/// <summary>
		/// The list properties are plain auto-properties, so replacing a whole list raises no flag.
		/// A change shows up only when Modified passes the list to GetModified.
		/// </summary>
		public List<DocActionSkillText> DocActionSkillTextList { get; set; }

		public List<DocAiTableText> DocAiTableTextList { get; set; }

		public List<DocBannerText> DocBannerTextList { get; set; }

		public List<DocCampaignText> DocCampaignTextList { get; set; }

		public List<DocCheckPointItemText> DocCheckPointItemTextList { get; set; }

		public List<DocCourseText> DocCourseTextList { get; set; }

		public List<DocEntryRuleText> DocEntryRuleTextList { get; set; }

		public List<DocEvolutionBranchText> DocEvolutionBranchTextList { get; set; }

		public List<DocEvolutionGoodsText> DocEvolutionGoodsTextList { get; set; }

		public List<DocEvolutionLineText> DocEvolutionLineTextList { get; set; }

		public List<DocGachaText> DocGachaTextList { get; set; }

		public List<DocGameBalanceText> DocGameBalanceTextList { get; set; }

		public List<DocGameDesignText> DocGameDesignTextList { get; set; }

		public List<DocInviteFriendText> DocInviteFriendTextList { get; set; }

		public List<DocItemText> DocItemTextList { get; set; }
		public List<DocItemShopText> DocItemShopTextList { get; set; }

		public List<DocLandformText> DocLandformTextList { get; set; }

		public List<DocLeaderSkillText> DocLeaderSkillTextList { get; set; }

		public List<DocLoginBonusText> DocLoginBonusTextList { get; set; }

		public List<DocMailText> DocMailTextList { get; set; }

		public List<DocMarqueeText> DocMarqueeTextList { get; set; }

		public List<DocMedalShopItemText> DocMedalShopItemTextList { get; set; }

		public List<DocMissionText> DocMissionTextList { get; set; }

		public List<DocMonsterText> DocMonsterTextList { get; set; }

		public List<DocPassiveSkillText> DocPassiveSkillTextList { get; set; }

		public List<DocRaceText> DocRaceTextList { get; set; }

		public List<DocRaceDesignText> DocRaceDesignTextList { get; set; }

		public List<DocRaceSeriesText> DocRaceSeriesTextList { get; set; }

		public List<DocRewardText> DocRewardTextList { get; set; }

		public List<DocRewardBoxText> DocRewardBoxTextList { get; set; }
		public List<DocRivalText> DocRivalTextList { get; set; }

		public List<DocSerialCodeText> DocSerialCodeTextList { get; set; }

		public List<DocStageText> DocStageTextList { get; set; }
		public List<DocUserSegmentText> DocUserSegmentTextList { get; set; }

		public List<DocMatchingDesignText> DocMatchingDesignTextList { get; set; }
		public List<DocMultiMatchDesignText> DocMultiMatchDesignTextList { get; set; }

		/// <summary>
		/// Ignores the requested type and returns null for every type, so callers of this override
		/// get no list back.
		/// </summary>
		public override List<object> GetDataList(Type type)
		{
			return null;
		}

		#endregion

		#region プロパティ2

		/// <summary>
		/// Computed on each read from the base flag and the lists, and skipped by XML
		/// serialization.
		/// </summary>
		[XmlIgnore]
		public override bool Modified
		{
			get
			{
				// Checks the base flag first, then each list in declaration order, and stops at
				// the first one that reports a change, so later lists are not examined once one
				// hits.
				if (base.Modified) return true;

				if (GetModified(DocActionSkillTextList)) return true;
				if (GetModified(DocAiTableTextList)) return true;
				if (GetModified(DocBannerTextList)) return true;
				if (GetModified(DocCampaignTextList)) return true;
				if (GetModified(DocCheckPointItemTextList)) return true;
				if (GetModified(DocCourseTextList)) return true;
				if (GetModified(DocEntryRuleTextList)) return true;
				if (GetModified(DocEvolutionBranchTextList)) return true;
				if (GetModified(DocEvolutionGoodsTextList)) return true;
				if (GetModified(DocEvolutionLineTextList)) return true;
				if (GetModified(DocGachaTextList)) return true;
				if (GetModified(DocGameBalanceTextList)) return true;
				if (GetModified(DocGameDesignTextList)) return true;
				if (GetModified(DocInviteFriendTextList)) return true;
				if (GetModified(DocItemTextList)) return true;
				if (GetModified(DocItemShopTextList)) return true;
				if (GetModified(DocLandformTextList)) return true;
				if (GetModified(DocLeaderSkillTextList)) return true;
				if (GetModified(DocLoginBonusTextList)) return true;
				if (GetModified(DocMailTextList)) return true;
				if (GetModified(DocMarqueeTextList)) return true;
				if (GetModified(DocMedalShopItemTextList)) return true;
				if (GetModified(DocMissionTextList)) return true;
				if (GetModified(DocMonsterTextList)) return true;
				if (GetModified(DocPassiveSkillTextList)) return true;
				if (GetModified(DocRaceTextList)) return true;
				if (GetModified(DocRaceDesignTextList)) return true;
				if (GetModified(DocRaceSeriesTextList)) return true;
				if (GetModified(DocRewardTextList)) return true;
				if (GetModified(DocRewardBoxTextList)) return true;
				if (GetModified(DocRivalTextList)) return true;
				if (GetModified(DocSerialCodeTextList)) return true;
				if (GetModified(DocStageTextList)) return true;
				if (GetModified(DocUserSegmentTextList)) return true;
				if (GetModified(DocMatchingDesignTextList)) return true;
				if (GetModified(DocMultiMatchDesignTextList)) return true;
				// Reached only when the base and all 36 lists report no change.
				return false;
			}
		}

		#endregion

		#region リセットモディファイ

		/// <summary>
		/// Clears all 36 lists first and the document's own flag last, through base.ResetModified.
		/// </summary>
		public override void ResetModified()
		{
			// The lists follow the same order as in Modified and the property block, so a missing
			// entry is easy to spot by comparison.
			ResetModified(DocActionSkillTextList);
			ResetModified(DocAiTableTextList);
			ResetModified(DocBannerTextList);
			ResetModified(DocCampaignTextList);
			ResetModified(DocCheckPointItemTextList);
			ResetModified(DocCourseTextList);
			ResetModified(DocEntryRuleTextList);
			ResetModified(DocEvolutionBranchTextList);
			ResetModified(DocEvolutionGoodsTextList);
			ResetModified(DocEvolutionLineTextList);
			ResetModified(DocGachaTextList);
			ResetModified(DocGameBalanceTextList);
			ResetModified(DocGameDesignTextList);
			ResetModified(DocInviteFriendTextList);
			ResetModified(DocItemTextList);
			ResetModified(DocItemShopTextList);
			ResetModified(DocLandformTextList);
			ResetModified(DocLeaderSkillTextList);
			ResetModified(DocLoginBonusTextList);
			ResetModified(DocMailTextList);
			ResetModified(DocMarqueeTextList);
			ResetModified(DocMedalShopItemTextList);
			ResetModified(DocMissionTextList);
			ResetModified(DocMonsterTextList);
			ResetModified(DocPassiveSkillTextList);
			ResetModified(DocRaceTextList);
			ResetModified(DocRaceDesignTextList);
			ResetModified(DocRaceSeriesTextList);
			ResetModified(DocRewardTextList);
			ResetModified(DocRewardBoxTextList);
			ResetModified(DocRivalTextList);
			ResetModified(DocSerialCodeTextList);
			ResetModified(DocStageTextList);
			ResetModified(DocUserSegmentTextList);
			ResetModified(DocMatchingDesignTextList);
			ResetModified(DocMultiMatchDesignTextList);
			// Runs after every list has been reset, so the base state is the last thing cleared.
			base.ResetModified();
		}
		#endregion
	}
}
