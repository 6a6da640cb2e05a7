/*
 * Checks a document's life cycle through its public calls: what a new document holds, how each
 * kind of record is numbered, that a save and load give back the same records, how one language is
 * added from another, and how the unsaved-changes flag is set and reset. Most tests begin with
 * TestDocument.Create. Those that set the tool language themselves do it before CreateNewDocument,
 * which the first test shows takes its one language from it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
	public class DocumentTests
	{
		[Fact]
		public void NewDocumentHoldsTheToolLanguageAndOneBaseRecordPerDesign()
		{
			ToolDataContainer.LanguageCode = LanguageCode.en;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();

			Assert.Equal(LanguageCode.en, Assert.Single(doc.LanguageCodeList));
			// The game balance and the four design lists each start with one record numbered 0 and
			// marked as base data, while the monster list starts empty.
			foreach (DocBaseEntity entity in new DocBaseEntity[] { doc.DocGameBalanceEntityList.Single(), doc.DocGameDesignEntityList.Single(), doc.DocRaceDesignEntityList.Single(), doc.DocMatchingDesignEntityList.Single(), doc.DocMultiMatchDesignEntityList.Single() })
			{
				Assert.Equal(0, entity.Id);
				Assert.Equal(DataStatusCode.BaseData, entity.DataStatusCode);
			}
			Assert.Empty(doc.DocMonsterEntityList);
		}

		[Fact]
		public void NewRecordsTakeFreshIdsAndATextInEveryLanguage()
		{
			DocMonsterDash doc = TestDocument.Create();
			// Create has already added one record of each kind, so this adds a second, and the
			// last record of each list is the one checked.
			TestDocument.AddOneOfEach(doc);

			foreach (var list in TestDocument.EntityLists(doc))
			{
				DocBaseEntity last = (DocBaseEntity)list.Value[list.Value.Count - 1];
				// The second record is numbered 1 in lists that start empty and 2 in the lists
				// that already hold record 0 of a new document. Seasons give 2 because they are
				// numbered from 1, and the evolution branch is the second one made for 3.
				int expected = list.Key == "DocEvolutionBranchEntityList" ? 3001 : list.Key == "DocSeasonEntityList" ? 2 : list.Key.Contains("Design") || list.Key == "DocGameBalanceEntityList" ? 2 : 1;
				Assert.True(expected == last.Id, list.Key + " " + last.Id);
				Assert.Equal(DataStatusCode.New, last.DataStatusCode);
				IDictionary texts = TestDocument.Texts(last);
				if (texts.Count > 0)
				{
					Assert.Equal(new[] { LanguageCode.en, LanguageCode.ja }, texts.Keys.Cast<LanguageCode>().OrderBy(code => code.ToString()).ToArray());
				}
			}

			// A new bonus slot whose reward is not chosen yet lists no name.
			DocMonsterDash.Instance = doc;
			// The document is made the static instance before its reward is named. Create left the
			// tool language at Japanese, the language whose name is set here.
			DocRewardEntity reward = doc.DocRewardEntityList.Last();
			reward.DocRewardTextDictionary[LanguageCode.ja].RewardName = "coin";
			DocMultiPlayWinBonusRewardEntity bonus = doc.DocMultiPlayWinBonusRewardEntityList.Last();
			bonus.DocMultiPlayWinBonusReward.MultiPlayRewardList.Add(new DocMultiPlayWinBonusReward.MultiPlayReward { SlotId = 1, RewardId = reward.Id });
			bonus.DocMultiPlayWinBonusReward.MultiPlayRewardList.Add(new DocMultiPlayWinBonusReward.MultiPlayReward { SlotId = 2, RewardId = -1 });
			// Slot 1 gives coin and slot 2 gives an empty name, and the two are joined by a comma
			// and a space.
			Assert.Equal("coin, ", bonus.MultiPlayRewardListString());
		}

		[Fact]
		public void IdsFollowTheRuleOfTheirKind()
		{
			ToolDataContainer.LanguageCode = LanguageCode.ja;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();
			for (int i = 0; i < 4; ++i)
			{
				doc.DocItemEntityList.Add(doc.CreateNewDocItemEntity());
				doc.DocSeasonEntityList.Add(doc.CreateNewDocSeasonEntity());
			}
			// Items 0 to 3 lose the record at index 2, leaving 0, 1 and 3.
			doc.DocItemEntityList.RemoveAt(2);
			doc.DocSeasonEntityList.RemoveAt(3);
			// Index 3 is removed before index 1, so the first removal does not shift the second.
			// Of seasons 1 to 4, this keeps 1 and 3.
			doc.DocSeasonEntityList.RemoveAt(1);
			// Items reuse the lowest free id; seasons go on from the highest.
			Assert.Equal(2, doc.CreateNewDocItemEntity().Id);
			Assert.Equal(4, doc.CreateNewDocSeasonEntity().Id);

			// Debug courses are numbered from their own start, one past the highest debug course
			// held, and they leave the plain course numbering at 0.
			DocCourseEntity debugCourse = doc.CreateNewDebugDocCourseEntity();
			Assert.Equal(DocCourse.START_DEBUG_COURSE_ID, debugCourse.Id);
			doc.DocCourseEntityList.Add(debugCourse);
			Assert.Equal(DocCourse.START_DEBUG_COURSE_ID + 1, doc.CreateNewDebugDocCourseEntity().Id);
			Assert.Equal(0, doc.CreateNewDocCourseEntity().Id);

			// A branch id is built from the number passed in and a count within it: the second
			// branch for 3 takes 1, and the first branch for 4 takes 0.
			doc.DocEvolutionBranchEntityList.Add(doc.CreateNewDocEvolutionBranchEntity(3));
			Assert.Equal(DocEvolutionBranch.CreateEvolutionBranchId(3, 1), doc.CreateNewDocEvolutionBranchEntity(3).Id);
			Assert.Equal(DocEvolutionBranch.CreateEvolutionBranchId(4, 0), doc.CreateNewDocEvolutionBranchEntity(4).Id);
		}

		[Fact]
		public void SavedDocumentOpensWithTheSameRecordsChildRowsAndTexts()
		{
			DocMonsterDash doc = TestDocument.Create();
			// Gives every saved member of each record, of its child rows and of its texts a fresh
			// value, so a member lost on save or load shows up as a difference.
			foreach (DocBaseEntity entity in TestDocument.Entities(doc))
			{
				foreach (object part in TestDocument.Parts(entity).Concat(TestDocument.Texts(entity).Values.Cast<object>()))
				{
					RecordValues.Fill(part);
				}
			}
			string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(directory);
			try
			{
				string filename = Path.Combine(directory, "master.xml");
				Assert.True(doc.Save<DocMonsterDash>(filename));
				// Save writes the named file plus one more per language, named from it with the
				// language added.
				Assert.Equal(new[] { "master-en.xml", "master-ja.xml", "master.xml" }, Directory.GetFiles(directory).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));

				DocMonsterDash loaded = DocMonsterDash.Load(filename);

				Assert.Equal(new[] { LanguageCode.en, LanguageCode.ja }, loaded.LanguageCodeList.OrderBy(code => code.ToString()).ToArray());
				foreach (var list in TestDocument.EntityLists(doc))
				{
					// Each list of the loaded document is found by the same property name and
					// compared field by field.
					IList loadedList = TestDocument.EntityLists(loaded).Single(other => other.Key == list.Key).Value;
					Assert.Empty(RecordValues.Differences(list.Value, loadedList, list.Key));
				}
			}
			finally
			{
				Directory.Delete(directory, true);
			}
		}

		[Fact]
		public void OpeningAFileThatIsNotThereGivesNull()
		{
			Assert.Null(DocMonsterDash.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
		}

		[Fact]
		public void AddedLanguageHoldsACopyOfTheSourceTextThatEditsApart()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocItemEntityList[0].DocItemTextDictionary[LanguageCode.ja].ItemName = "剣";
			// Drops English again, to add it back from Japanese.
			doc.LanguageCodeList.Remove(LanguageCode.en);

			// Copies every Japanese text into a new English one. The English texts Create made are
			// still in the records when this runs, and the name check below shows they are
			// replaced.
			doc.AddLanguage(LanguageCode.en, LanguageCode.ja);

			Assert.Contains(LanguageCode.en, doc.LanguageCodeList);
			DocItemText english = doc.DocItemEntityList[0].DocItemTextDictionary[LanguageCode.en];
			Assert.Equal("剣", english.ItemName);
			Assert.Equal(LanguageCode.en, english.LanguageCode);
			english.ItemName = "Sword";
			Assert.Equal("剣", doc.DocItemEntityList[0].DocItemTextDictionary[LanguageCode.ja].ItemName);
			foreach (DocBaseEntity entity in TestDocument.Entities(doc))
			{
				IDictionary texts = TestDocument.Texts(entity);
				Assert.Equal(texts.Contains(LanguageCode.ja), texts.Contains(LanguageCode.en));
			}
		}

		[Fact]
		public void AddingAnExistingLanguageOrFromAMissingOneChangesNothing()
		{
			ToolDataContainer.LanguageCode = LanguageCode.ja;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();
			DocItemEntity item = doc.CreateNewDocItemEntity();
			item.DocItemTextDictionary[LanguageCode.ja].ItemName = "剣";
			doc.DocItemEntityList.Add(item);

			// English is not in the document, so copying from it adds nothing and the language
			// list stays as it was.
			doc.AddLanguage(LanguageCode.en, LanguageCode.en);
			Assert.Equal(new[] { LanguageCode.ja }, doc.LanguageCodeList.ToArray());
			Assert.False(item.DocItemTextDictionary.ContainsKey(LanguageCode.en));

			DocItemText japanese = item.DocItemTextDictionary[LanguageCode.ja];
			// Japanese is already there, so its text object is kept and not replaced by a copy.
			doc.AddLanguage(LanguageCode.ja, LanguageCode.ja);
			Assert.Single(doc.LanguageCodeList);
			Assert.Same(japanese, item.DocItemTextDictionary[LanguageCode.ja]);
		}

		[Fact]
		public void EditsAreUnsavedChangesUntilReset()
		{
			DocMonsterDash doc = TestDocument.Create();
			Assert.True(doc.Modified);
			// Create's new records leave the flag set, so it is reset before each edit is tried.
			doc.ResetModified();
			Assert.False(doc.Modified);

			doc.DocMonsterEntityList[0].DocMonster.Memo = "edited";
			Assert.True(doc.Modified);
			doc.ResetModified();
			Assert.False(doc.Modified);

			doc.DocRaceEntityList[0].DocRaceTextDictionary[LanguageCode.en].Description = "edited";
			Assert.True(doc.Modified);
			doc.ResetModified();
			Assert.False(doc.Modified);

			doc.DocRivalEntityList.Add(doc.CreateNewDocRivalEntity());
			Assert.True(doc.Modified);
		}

		[Fact]
		public void ResetReachesTheRecordAndTextsOfEveryKind()
		{
			DocMonsterDash doc = TestDocument.Create();
			foreach (DocBaseEntity entity in TestDocument.Entities(doc))
			{
				// Marks every record as base data and edits every text, then expects one reset to
				// clear the flag for all of them while keeping each status.
				entity.DataStatusCode = DataStatusCode.BaseData;
				foreach (DocBaseText text in TestDocument.Texts(entity).Values)
				{
					text.Description = "edited";
				}
			}

			doc.ResetModified();

			Assert.False(doc.Modified);
			foreach (var list in TestDocument.EntityLists(doc))
			{
				foreach (DocBaseEntity entity in list.Value)
				{
					Assert.True(entity.DataStatusCode == DataStatusCode.BaseData, list.Key);
				}
			}
		}
	}
}
