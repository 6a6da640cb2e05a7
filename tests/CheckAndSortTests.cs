/*
 * Builds documents with TestDocument and checks two things on them: the data checker's messages
 * for an action skill, and the order that the monster and stage comparators give when a document's
 * record lists are sorted in place by id, name, display type or key stage. Each test starts from a
 * fresh document. The sorting tests clear the monster list first, so the new monsters are numbered
 * 0, 1 and 2.
 */
using System.Collections.Generic;
using System.Linq;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
	public class CheckAndSortTests
	{
		[Fact]
		public void CheckReportsEachActionSkillWithoutAnEffectTarget()
		{
			DocMonsterDash doc = TestDocument.Create();
			DocActionSkillEntity actionSkill = doc.CreateNewDocActionSkillEntity();
			// The effect target is set from a raw number through a cast. With 0, the checker is
			// expected to give exactly one message for the whole document, and after the first
			// action skill is set to 2 it is expected to give none.
			actionSkill.DocActionSkill.ActionSkillEffectTargetCode = (ActionSkillEffectTargetCode)0;
			doc.DocActionSkillEntityList.Add(actionSkill);
			DocMonsterDashDataChecker checker = new DocMonsterDashDataChecker();

			Assert.Equal(new[] { "[action skill : 0000] invalid" }, checker.CheckData(doc));

			doc.DocActionSkillEntityList[0].DocActionSkill.ActionSkillEffectTargetCode = (ActionSkillEffectTargetCode)2;
			Assert.Empty(checker.CheckData(doc));
		}

		/// <summary>
		/// Adds one monster per tuple with its Japanese name, English name and display flag. It
		/// returns the document's own list, so sorting the result reorders the document's records.
		/// </summary>
		private static List<DocMonsterEntity> Monsters(DocMonsterDash doc, params (string ja, string en, int displayFlag)[] values)
		{
			foreach (var value in values)
			{
				DocMonsterEntity monster = doc.CreateNewDocMonsterEntity();
				monster.DocMonsterTextDictionary[LanguageCode.ja].MonsterName = value.ja;
				monster.DocMonsterTextDictionary[LanguageCode.en].MonsterName = value.en;
				monster.DocMonster.MonsterDisplayTypeFlag = value.displayFlag;
				doc.DocMonsterEntityList.Add(monster);
			}
			return doc.DocMonsterEntityList;
		}

		[Fact]
		public void RecordListSortsByTheChosenColumnAndOrder()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocMonsterEntityList.Clear();
			List<DocMonsterEntity> monsters = Monsters(doc, ("b", "z", 0), ("c", "x", 0), ("a", "y", 0));

			monsters.Sort(new DocMonsterEntityComparator(DocMonsterEntityComparator.Sort.MONSTER_ID, SortOrder.Descending));
			Assert.Equal(new[] { 2, 1, 0 }, monsters.Select(monster => monster.Id));
			monsters.Sort(new DocMonsterEntityComparator(DocMonsterEntityComparator.Sort.MONSTER_ID, SortOrder.Ascending));
			Assert.Equal(new[] { 0, 1, 2 }, monsters.Select(monster => monster.Id));
		}

		[Fact]
		public void TextColumnSortsByTheNamesInTheChosenLanguage()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocMonsterEntityList.Clear();
			List<DocMonsterEntity> monsters = Monsters(doc, ("b", "z", 0), ("c", "x", 0), ("a", "y", 0));

			// The English names are z, x, y for ids 0, 1, 2, so ascending gives x, y, z, that is
			// 1, 2, 0. The Japanese names b, c, a sorted descending give c, b, a, that is 1, 0, 2.
			monsters.Sort(new DocMonsterEntityComparator(DocMonsterEntityComparator.Sort.MONSTER_NAME, SortOrder.Ascending, LanguageCode.en));
			Assert.Equal(new[] { 1, 2, 0 }, monsters.Select(monster => monster.Id));
			monsters.Sort(new DocMonsterEntityComparator(DocMonsterEntityComparator.Sort.MONSTER_NAME, SortOrder.Descending, LanguageCode.ja));
			Assert.Equal(new[] { 1, 0, 2 }, monsters.Select(monster => monster.Id));
		}

		[Fact]
		public void DisplayTypeAndKeyStageColumnsSortByTheirOwnValues()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocMonsterEntityList.Clear();
			List<DocMonsterEntity> monsters = Monsters(doc, ("a", "a", DocMonster.MONSTER_DISPLAY_TYPE_FLAG_REWARD), ("b", "b", DocMonster.MONSTER_DISPLAY_TYPE_FLAG_NONE), ("c", "c", DocMonster.MONSTER_DISPLAY_TYPE_FLAG_EVOLUTION));
			// Expects NONE first, then EVOLUTION, then REWARD, although the flags were added as
			// REWARD, NONE, EVOLUTION.
			monsters.Sort(new DocMonsterEntityComparator(DocMonsterEntityComparator.Sort.DISPLAY_TYPE_CODE, SortOrder.Ascending));
			Assert.Equal(new[] { 1, 2, 0 }, monsters.Select(monster => monster.Id));

			List<DocStageEntity> stages = doc.DocStageEntityList;
			stages.Add(doc.CreateNewDocStageEntity(PlayTypeCode.race));
			stages.Add(doc.CreateNewDocStageEntity(PlayTypeCode.timeAttack));
			stages[0].DocStage.KeyStageId = 5;
			stages[1].DocStage.KeyStageId = 9;
			stages[2].DocStage.KeyStageId = 1;
			stages.Sort(new DocStageEntityComparator(DocStageEntityComparator.Sort.KEY_STAGE_ID, SortOrder.Descending));
			Assert.Equal(new[] { 9, 5, 1 }, stages.Select(stage => stage.DocStage.KeyStageId));
		}
	}
}
