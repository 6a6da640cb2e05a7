/*
 * Checks what a document exports as table rows through GetDataList. It covers which records give
 * rows, which tables are mapped, how a record's texts become one row per language, and the rows
 * built from a course's tips, from race series rewards and from gacha groups. Only records marked
 * as base data are expected to export, so each test sets that status on the records it looks at.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk.Codes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
	public class ExportTests
	{
		[Fact]
		public void EveryMappedTableExportsTheRowsOfBaseDataRecordsOnly()
		{
			DocMonsterDash doc = TestDocument.Create();
			TestDocument.AddOneOfEach(doc);
			// The first record of each list is made base data and every later one is marked new.
			foreach (var list in TestDocument.EntityLists(doc))
			{
				for (int i = 0; i < list.Value.Count; ++i)
				{
					((DocBaseEntity)list.Value[i]).DataStatusCode = i == 0 ? DataStatusCode.BaseData : DataStatusCode.New;
				}
			}
			MonsterDashTableMappingConfig config = new MonsterDashTableMappingConfig();
			// The rows of every mapped type are serialized here, before the new records at index 1
			// are removed, and serialized again below. Equal text shows the new records added
			// nothing.
			Dictionary<Type, string> jsonByType = config.TableDictionary.Keys.ToDictionary(type => type, type => JsonConvert.SerializeObject(doc.GetDataList(type)));
			int tablesWithRows = jsonByType.Values.Count(json => json != "[]");
			foreach (var list in TestDocument.EntityLists(doc))
			{
				list.Value.RemoveAt(1);
			}

			// Expects 86 mapped tables, more than 70 of them with at least one row from this
			// document.
			Assert.Equal(86, config.TableDictionary.Count);
			Assert.True(tablesWithRows > 70, tablesWithRows.ToString());
			foreach (Type type in config.TableDictionary.Keys)
			{
				// Each row type carries its table and data names as static fields, and every key
				// column names one of its properties.
				Assert.Equal(type.GetField("TABLE_NAME").GetValue(null), config.TableDictionary[type]);
				Assert.Equal(type.GetField("DATA_NAME").GetValue(null), config.DataNameDictionary[type]);
				Assert.All(config.PrimaryKeyListDictionary[type], column => Assert.NotNull(type.GetProperty(column)));
				List<object> baseRows = doc.GetDataList(type);
				Assert.All(baseRows, row => Assert.IsType(type, row));
				Assert.True(JsonConvert.SerializeObject(baseRows) == jsonByType[type], type.Name);
			}
		}

		[Fact]
		public void RecordsExportOnceInBaseDataWithATextRowPerLanguage()
		{
			DocMonsterDash doc = TestDocument.Create();
			DocRaceEntity race = doc.DocRaceEntityList[0];
			race.DocRace.TopCheckPointRewardBoxId = 12;
			race.DocRaceTextDictionary[LanguageCode.ja].RaceName = "レース";
			race.DocRaceTextDictionary[LanguageCode.en].RaceName = "Race";
			// The race that Create added is still new, so it exports neither a row nor texts.
			Assert.Empty(doc.GetDataList(typeof(DataRace)));
			Assert.Empty(doc.GetDataList(typeof(DataRaceText)));

			race.DataStatusCode = DataStatusCode.BaseData;

			DataRace row = (DataRace)Assert.Single(doc.GetDataList(typeof(DataRace)));
			Assert.Equal(race.Id, row.race_id);
			Assert.Equal(12, row.top_check_point_reward_box_id);
			// The texts are sorted by language code, so the check does not rest on the order the
			// texts come out in.
			List<DataRaceText> texts = doc.GetDataList(typeof(DataRaceText)).Cast<DataRaceText>().OrderBy(text => text.language).ToList();
			Assert.Equal(new[] { (int)LanguageCode.ja, (int)LanguageCode.en }, texts.Select(text => text.language));
			Assert.Equal(new[] { "レース", "Race" }, texts.Select(text => text.race_name));
		}

		[Fact]
		public void CourseRowCarriesTheLayoutBuiltFromItsTips()
		{
			DocMonsterDash doc = TestDocument.Create();
			DocCourse course = doc.DocCourseEntityList[0].DocCourse;
			// The tips are a normal tip, the start, check point 7 and the goal, laid on landforms
			// 1 and 2.
			course.CourseTipList = new List<DocCourse.CourseTip>()
			{
				new DocCourse.CourseTip() { TipType = DocCourse.TipType.NORMAL, LandformId = 1, CheckPointId = -1 },
				new DocCourse.CourseTip() { TipType = DocCourse.TipType.START, LandformId = 1, CheckPointId = -1 },
				new DocCourse.CourseTip() { TipType = DocCourse.TipType.CHECK_POINT, LandformId = 2, CheckPointId = 7 },
				new DocCourse.CourseTip() { TipType = DocCourse.TipType.GOAL, LandformId = 2, CheckPointId = -1 },
			};
			doc.DocCourseEntityList[0].DataStatusCode = DataStatusCode.BaseData;

			DataCourse row = (DataCourse)Assert.Single(doc.GetDataList(typeof(DataCourse)));

			JToken expected = JToken.Parse(@"{ ""landformList"": [ { ""landformId"": 1, ""numlandform"": 13 }, { ""landformId"": 2, ""numlandform"": 13 } ],
				""checkPointList"": [ { ""checkPointId"": 7, ""position"": 4000.0 } ], ""startPosition"": 1600.0, ""goalPosition"": 6400.0, ""numBlankLandform"": 3 }");
			// Compared as parsed JSON, so key order and spacing in the data field do not matter.
			Assert.True(JToken.DeepEquals(expected, JToken.Parse(row.data)), row.data);
		}

		[Fact]
		public void RaceSeriesTopRewardGivesTheLowerPlacesOnceInEveryLanguage()
		{
			DocMonsterDash doc = TestDocument.Create();
			DocRewardEntity reward = doc.DocRewardEntityList[0];
			reward.DataStatusCode = DataStatusCode.BaseData;
			reward.DocReward.RewardTypeCode = RewardTypeCode.RewardGold;
			reward.DocReward.Param = "{\"gold\":100}";
			// Create already added one series, so this makes two.
			doc.DocRaceSeriesEntityList.Add(doc.CreateNewDocRaceSeriesEntity(PlayTypeCode.race));
			// Two series share the reward; its places are generated once.
			doc.DocRaceSeriesEntityList.ForEach(series => series.DocRaceSeries.TopGoldRewardId = reward.Id);

			List<DataReward> rows = doc.GetDataList(typeof(DataReward)).Cast<DataReward>().ToList();
			List<DataRewardText> texts = doc.GetDataList(typeof(DataRewardText)).Cast<DataRewardText>().ToList();

			// One reward of 100 gold gives four rows: its own id, plus three ids raised in steps
			// of 100000000 carrying 75, 50 and 25 gold. Each row has a text in both languages, 8
			// texts in all.
			Assert.Equal(new[] { reward.Id, 100000000 + reward.Id, 200000000 + reward.Id, 300000000 + reward.Id }, rows.Select(row => row.reward_id));
			Assert.Equal(new[] { 100, 75, 50, 25 }, rows.Select(row => JObject.Parse(row.param).Value<int>("gold")));
			Assert.Equal(8, texts.Count);
			Assert.All(rows, row => Assert.Equal(2, texts.Count(text => text.reward_id == row.reward_id)));
		}

		[Fact]
		public void CommonGachaMonsterGroupIsLeftOut()
		{
			DocMonsterDash doc = TestDocument.Create();
			DocGachaEntity gacha = doc.DocGachaEntityList[0];
			// A second group, id 999 named common, is added beside group 1 from AddOneOfEach. Only
			// group 1 is expected to export.
			gacha.DocGachaMonsterGroupList.Add(DocGachaMonsterGroup.Create(gacha.Id, 999, "common"));
			gacha.DataStatusCode = DataStatusCode.BaseData;

			DataGachaMonsterGroup row = (DataGachaMonsterGroup)Assert.Single(doc.GetDataList(typeof(DataGachaMonsterGroup)));
			Assert.Equal(1, row.monster_group_id);
		}
	}
}
