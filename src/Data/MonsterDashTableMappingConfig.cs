/*
 * Builds, in its constructor, the lookup tables that the inherited TableMappingConfig holds for
 * this schema. Each record class is mapped to three values read from its own static members: a
 * table name, a data name and a primary key list. Three runs of Add calls fill TableDictionary,
 * DataNameDictionary and PrimaryKeyListDictionary, each with the same 86 classes in the same
 * order, so all three entries for one class share its Type as key. No other state is kept here,
 * and the constructor has finished every entry before any caller gets the instance.
 */
using Gallerex.Sdk.Rdb;

namespace Gallerex.MonsterDash.Data
{
	/// <summary>
	/// 「本番スキーマ」設定クラスです。
	/// </summary>
	public class MonsterDashTableMappingConfig : TableMappingConfig
	{
		#region constructor

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public MonsterDashTableMappingConfig()
		{
			// First run: table names, taken from each class's TABLE_NAME member as this
			// constructor runs. To change a table name, change that class, not this line. The key
			// is the exact Type given by typeof, so a lookup here must pass that same Type to get
			// the name back.
			this.TableDictionary.Add(typeof(DataActionSkill), DataActionSkill.TABLE_NAME);
			// A Text class gets its own entry from its own TABLE_NAME. Nothing here derives it
			// from DataActionSkill's value, so the two classes can name any two tables they
			// declare.
			this.TableDictionary.Add(typeof(DataActionSkillText), DataActionSkillText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataAiTable), DataAiTable.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataAiTableText), DataAiTableText.TABLE_NAME);
			// Related classes such as the banner, its items and its text are three separate keys.
			// Registering one does not register the others, so each related class needs its own
			// line in all three runs.
			this.TableDictionary.Add(typeof(DataBanner), DataBanner.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataBannerItem), DataBannerItem.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataBannerText), DataBannerText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCampaign), DataCampaign.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCampaignText), DataCampaignText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCheckPointItem), DataCheckPointItem.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCheckPointItemText), DataCheckPointItemText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCheckPointPiece), DataCheckPointPiece.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCheckPointPieceRate), DataCheckPointPieceRate.TABLE_NAME);
			// Worked example: typeof(DataCourse) maps to DataCourse.TABLE_NAME here, to
			// DataCourse.DATA_NAME in the second run and to DataCourse.PrimaryKeyList in the
			// third. The single Type key is all that ties the three values together.
			this.TableDictionary.Add(typeof(DataCourse), DataCourse.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataCourseText), DataCourseText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEntryRule), DataEntryRule.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEntryRuleText), DataEntryRuleText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEvolutionBranch), DataEvolutionBranch.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEvolutionBranchMaterial), DataEvolutionBranchMaterial.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEvolutionBranchText), DataEvolutionBranchText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEvolutionGoodsText), DataEvolutionGoodsText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataEvolutionLineText), DataEvolutionLineText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataExpTableLevel), DataExpTableLevel.TABLE_NAME);
			// The gacha class, its monster group class and its text class each get their own Type
			// key. A lookup for the monster group goes straight to its own entry, not through
			// DataGacha.
			this.TableDictionary.Add(typeof(DataGacha), DataGacha.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataGachaMonsterGroup), DataGachaMonsterGroup.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataGachaText), DataGachaText.TABLE_NAME);
			// Not every class here has a Text partner. These two are registered on their own, and
			// the same rule applies to them: one line in each of the three runs.
			this.TableDictionary.Add(typeof(DataGameBalance), DataGameBalance.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataGameDesign), DataGameDesign.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataInviteFriend), DataInviteFriend.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataInviteFriendReward), DataInviteFriendReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataInviteFriendText), DataInviteFriendText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataItemShopGoods), DataItemShopGoods.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataItemShopText), DataItemShopText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataItemText), DataItemText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLandform), DataLandform.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLandformText), DataLandformText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLeaderSkill), DataLeaderSkill.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLeaderSkillText), DataLeaderSkillText.TABLE_NAME);
			// The login bonus reward class has its own table name. Its TABLE_NAME can differ from
			// DataLoginBonus's, and nothing here ties the two together.
			this.TableDictionary.Add(typeof(DataLoginBonus), DataLoginBonus.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLoginBonusReward), DataLoginBonusReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataLoginBonusText), DataLoginBonusText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMail), DataMail.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMailText), DataMailText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMarquee), DataMarquee.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMarqueeText), DataMarqueeText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMedalShopItem), DataMedalShopItem.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMedalShopItemText), DataMedalShopItemText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMission), DataMission.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMissionReward), DataMissionReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMissionText), DataMissionText.TABLE_NAME);
			// The monster group covers five classes. Each maps to whatever its own TABLE_NAME
			// holds, so a change to one leaves the other four as they are.
			this.TableDictionary.Add(typeof(DataMonster), DataMonster.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMonsterAttribute), DataMonsterAttribute.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMonsterLevel), DataMonsterLevel.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMonsterPassiveSkill), DataMonsterPassiveSkill.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMonsterText), DataMonsterText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMultiPlayWinBonusReward), DataMultiPlayWinBonusReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataPassiveSkill), DataPassiveSkill.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataPassiveSkillText), DataPassiveSkillText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRace), DataRace.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceDesign), DataRaceDesign.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceRankingReward), DataRaceRankingReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceRival), DataRaceRival.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceText), DataRaceText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceTrophyReward), DataRaceTrophyReward.TABLE_NAME);
			// From here the lines leave alphabetical order: series comes after trophy reward,
			// stage before serial code, and four classes are appended at the end. A lookup by Type
			// does not depend on where a line sits. All three runs use this same order, which
			// keeps them easy to compare line by line.
			this.TableDictionary.Add(typeof(DataRaceSeries), DataRaceSeries.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceSeriesRankingReward), DataRaceSeriesRankingReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceSeriesText), DataRaceSeriesText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRaceSeriesTrophyReward), DataRaceSeriesTrophyReward.TABLE_NAME);
			// The reward group has five classes: reward, box, box piece, box text and reward text.
			// Each is its own key, with no link between them beyond sitting next to each other.
			this.TableDictionary.Add(typeof(DataReward), DataReward.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRewardBox), DataRewardBox.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRewardBoxPiece), DataRewardBoxPiece.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRewardBoxText), DataRewardBoxText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRewardText), DataRewardText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRival), DataRival.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRivalMonster), DataRivalMonster.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataRivalText), DataRivalText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataStage), DataStage.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataStageText), DataStageText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataSerialCode), DataSerialCode.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataSerialCodeText), DataSerialCodeText.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataUserSegment), DataUserSegment.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataUserSegmentText), DataUserSegmentText.TABLE_NAME);
			// The last four classes come after the rest in all three runs. A new class can go
			// anywhere in a run, as long as it is added once to each of the three.
			this.TableDictionary.Add(typeof(DataMatchingDesign), DataMatchingDesign.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataMultiMatchDesign), DataMultiMatchDesign.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataSeason), DataSeason.TABLE_NAME);
			this.TableDictionary.Add(typeof(DataSeasonReward), DataSeasonReward.TABLE_NAME);
			// Second run: data names, read from each class's DATA_NAME member. It lists the same
			// 86 classes as the first run, so every class that has a table name here also has a
			// data name under the same Type key.
			this.DataNameDictionary.Add(typeof(DataActionSkill), DataActionSkill.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataActionSkillText), DataActionSkillText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataAiTable), DataAiTable.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataAiTableText), DataAiTableText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataBanner), DataBanner.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataBannerItem), DataBannerItem.DATA_NAME);
			// Each class appears once in this run, as in the first, so no entry here replaces
			// another. Adding the same class twice to a run is not a way to change its value.
			this.DataNameDictionary.Add(typeof(DataBannerText), DataBannerText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCampaign), DataCampaign.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCampaignText), DataCampaignText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCheckPointItem), DataCheckPointItem.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCheckPointItemText), DataCheckPointItemText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCheckPointPiece), DataCheckPointPiece.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCheckPointPieceRate), DataCheckPointPieceRate.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCourse), DataCourse.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataCourseText), DataCourseText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEntryRule), DataEntryRule.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEntryRuleText), DataEntryRuleText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEvolutionBranch), DataEvolutionBranch.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEvolutionBranchMaterial), DataEvolutionBranchMaterial.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEvolutionBranchText), DataEvolutionBranchText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEvolutionGoodsText), DataEvolutionGoodsText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataEvolutionLineText), DataEvolutionLineText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataExpTableLevel), DataExpTableLevel.DATA_NAME);
			// The gacha classes line up with their table-name entries above. Comparing the two
			// runs line by line is a quick way to find a class that was added to only one of them.
			this.DataNameDictionary.Add(typeof(DataGacha), DataGacha.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataGachaMonsterGroup), DataGachaMonsterGroup.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataGachaText), DataGachaText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataGameBalance), DataGameBalance.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataGameDesign), DataGameDesign.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataInviteFriend), DataInviteFriend.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataInviteFriendReward), DataInviteFriendReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataInviteFriendText), DataInviteFriendText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataItemShopGoods), DataItemShopGoods.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataItemShopText), DataItemShopText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataItemText), DataItemText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLandform), DataLandform.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLandformText), DataLandformText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLeaderSkill), DataLeaderSkill.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLeaderSkillText), DataLeaderSkillText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLoginBonus), DataLoginBonus.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLoginBonusReward), DataLoginBonusReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataLoginBonusText), DataLoginBonusText.DATA_NAME);
			// As in the first run, the mail and marquee classes each sit next to their text class.
			// Keeping this pairing and order the same in all three runs makes a missing line easy
			// to spot.
			this.DataNameDictionary.Add(typeof(DataMail), DataMail.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMailText), DataMailText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMarquee), DataMarquee.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMarqueeText), DataMarqueeText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMedalShopItem), DataMedalShopItem.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMedalShopItemText), DataMedalShopItemText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMission), DataMission.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMissionReward), DataMissionReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMissionText), DataMissionText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMonster), DataMonster.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMonsterAttribute), DataMonsterAttribute.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMonsterLevel), DataMonsterLevel.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMonsterPassiveSkill), DataMonsterPassiveSkill.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMonsterText), DataMonsterText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMultiPlayWinBonusReward), DataMultiPlayWinBonusReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataPassiveSkill), DataPassiveSkill.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataPassiveSkillText), DataPassiveSkillText.DATA_NAME);
			// The race and race series classes sit in the same out-of-order positions as in the
			// first run. The two runs must stay in step for every class to get both a table name
			// and a data name.
			this.DataNameDictionary.Add(typeof(DataRace), DataRace.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceDesign), DataRaceDesign.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceRankingReward), DataRaceRankingReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceRival), DataRaceRival.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceText), DataRaceText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceTrophyReward), DataRaceTrophyReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceSeries), DataRaceSeries.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceSeriesRankingReward), DataRaceSeriesRankingReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceSeriesText), DataRaceSeriesText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRaceSeriesTrophyReward), DataRaceSeriesTrophyReward.DATA_NAME);
			// The reward box and its piece and text classes are three keys here, matching the
			// three table-name entries above. Each value is whatever DATA_NAME that class holds
			// when this line runs.
			this.DataNameDictionary.Add(typeof(DataReward), DataReward.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRewardBox), DataRewardBox.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRewardBoxPiece), DataRewardBoxPiece.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRewardBoxText), DataRewardBoxText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRewardText), DataRewardText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRival), DataRival.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRivalMonster), DataRivalMonster.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataRivalText), DataRivalText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataStage), DataStage.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataStageText), DataStageText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataSerialCode), DataSerialCode.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataSerialCodeText), DataSerialCodeText.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataUserSegment), DataUserSegment.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataUserSegmentText), DataUserSegmentText.DATA_NAME);
			// The trailing four classes repeat the tail of the first run, so each run ends with
			// the same class. That gives a quick check that the runs line up.
			this.DataNameDictionary.Add(typeof(DataMatchingDesign), DataMatchingDesign.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataMultiMatchDesign), DataMultiMatchDesign.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataSeason), DataSeason.DATA_NAME);
			this.DataNameDictionary.Add(typeof(DataSeasonReward), DataSeasonReward.DATA_NAME);
			// Third run: primary key lists, read from each class's PrimaryKeyList member and keyed
			// by the class's Type. The dictionary holds the value that member gives when this line
			// runs; what the list contains is set by each class, not here.
			this.PrimaryKeyListDictionary.Add(typeof(DataActionSkill), DataActionSkill.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataActionSkillText), DataActionSkillText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataAiTable), DataAiTable.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataAiTableText), DataAiTableText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataBanner), DataBanner.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataBannerItem), DataBannerItem.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataBannerText), DataBannerText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCampaign), DataCampaign.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCampaignText), DataCampaignText.PrimaryKeyList);
			// Check point item classes get their key lists the same way as the other classes. A
			// Text class's key list comes from its own PrimaryKeyList, not from its partner's.
			this.PrimaryKeyListDictionary.Add(typeof(DataCheckPointItem), DataCheckPointItem.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCheckPointItemText), DataCheckPointItemText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCheckPointPiece), DataCheckPointPiece.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCheckPointPieceRate), DataCheckPointPieceRate.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCourse), DataCourse.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataCourseText), DataCourseText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEntryRule), DataEntryRule.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEntryRuleText), DataEntryRuleText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEvolutionBranch), DataEvolutionBranch.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEvolutionBranchMaterial), DataEvolutionBranchMaterial.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEvolutionBranchText), DataEvolutionBranchText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEvolutionGoodsText), DataEvolutionGoodsText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataEvolutionLineText), DataEvolutionLineText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataExpTableLevel), DataExpTableLevel.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataGacha), DataGacha.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataGachaMonsterGroup), DataGachaMonsterGroup.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataGachaText), DataGachaText.PrimaryKeyList);
			// Classes without a Text partner, such as the game balance and game design classes,
			// still need a key-list entry here, the same as paired classes.
			this.PrimaryKeyListDictionary.Add(typeof(DataGameBalance), DataGameBalance.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataGameDesign), DataGameDesign.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataInviteFriend), DataInviteFriend.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataInviteFriendReward), DataInviteFriendReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataInviteFriendText), DataInviteFriendText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataItemShopGoods), DataItemShopGoods.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataItemShopText), DataItemShopText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataItemText), DataItemText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLandform), DataLandform.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLandformText), DataLandformText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLeaderSkill), DataLeaderSkill.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLeaderSkillText), DataLeaderSkillText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLoginBonus), DataLoginBonus.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLoginBonusReward), DataLoginBonusReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataLoginBonusText), DataLoginBonusText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMail), DataMail.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMailText), DataMailText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMarquee), DataMarquee.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMarqueeText), DataMarqueeText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMedalShopItem), DataMedalShopItem.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMedalShopItemText), DataMedalShopItemText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMission), DataMission.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMissionReward), DataMissionReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMissionText), DataMissionText.PrimaryKeyList);
			// Each monster class has its own key list. If a class keys its rows differently from
			// DataMonster, that difference is described by its own PrimaryKeyList member.
			this.PrimaryKeyListDictionary.Add(typeof(DataMonster), DataMonster.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMonsterAttribute), DataMonsterAttribute.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMonsterLevel), DataMonsterLevel.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMonsterPassiveSkill), DataMonsterPassiveSkill.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMonsterText), DataMonsterText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMultiPlayWinBonusReward), DataMultiPlayWinBonusReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataPassiveSkill), DataPassiveSkill.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataPassiveSkillText), DataPassiveSkillText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRace), DataRace.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceDesign), DataRaceDesign.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceRankingReward), DataRaceRankingReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceRival), DataRaceRival.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceText), DataRaceText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceTrophyReward), DataRaceTrophyReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceSeries), DataRaceSeries.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceSeriesRankingReward), DataRaceSeriesRankingReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceSeriesText), DataRaceSeriesText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRaceSeriesTrophyReward), DataRaceSeriesTrophyReward.PrimaryKeyList);
			// The reward group is listed here in the same order as in the first two runs. Each of
			// its five classes gets a key list next to the table name and data name it already
			// has.
			this.PrimaryKeyListDictionary.Add(typeof(DataReward), DataReward.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRewardBox), DataRewardBox.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRewardBoxPiece), DataRewardBoxPiece.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRewardBoxText), DataRewardBoxText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRewardText), DataRewardText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRival), DataRival.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRivalMonster), DataRivalMonster.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataRivalText), DataRivalText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataStage), DataStage.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataStageText), DataStageText.PrimaryKeyList);
			// Serial code and stage keep the same swapped order as in the other runs. This is the
			// third of three lines each of these classes needs in this constructor.
			this.PrimaryKeyListDictionary.Add(typeof(DataSerialCode), DataSerialCode.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataSerialCodeText), DataSerialCodeText.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataUserSegment), DataUserSegment.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataUserSegmentText), DataUserSegmentText.PrimaryKeyList);
			// The last four entries repeat the tail order of the other two runs, so all three runs
			// end with the same class and list the same 86 classes.
			this.PrimaryKeyListDictionary.Add(typeof(DataMatchingDesign), DataMatchingDesign.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataMultiMatchDesign), DataMultiMatchDesign.PrimaryKeyList);
			this.PrimaryKeyListDictionary.Add(typeof(DataSeason), DataSeason.PrimaryKeyList);
			// Final entry. Once the constructor returns, every one of the 86 classes has a table
			// name, a data name and a key list under its Type, and this class has no other member
			// that changes those dictionaries afterwards.
			this.PrimaryKeyListDictionary.Add(typeof(DataSeasonReward), DataSeasonReward.PrimaryKeyList);
		}
		#endregion

	}
}
