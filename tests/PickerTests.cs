/*
 * Binds the code and record property wrappers to WinForms controls. It checks the items they list
 * and the labels shown in the tool language, and that setting Value selects an item while
 * selecting an item changes Value. Labels are read through the control's own GetItemText, as the
 * control would draw them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Gallerex.MonsterDash.MonsterDashUtil;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
	public class PickerTests
	{
		private static string[] Shown(ComboBox comboBox)
		{
			return comboBox.Items.Cast<object>().Select(comboBox.GetItemText).ToArray();
		}

		[Fact]
		public void CodePickerOffersTheCodesWithLabelsAndGivesTheChosenOneBack()
		{
			ToolDataContainer.LanguageCode = LanguageCode.en;
			ComboBox comboBox = new ComboBox();
			RaceResultCodeProperty property = new RaceResultCodeProperty(comboBox);

			Assert.Equal(new[] { "1st", "2nd", "3rd", "4th" }, Shown(comboBox));
			property.Value = RaceResultCode.ThirdFinished;
			Assert.Equal("3rd", comboBox.GetItemText(comboBox.SelectedItem));
			// Choosing an item in the control changes the property's value without any call on the
			// property.
			comboBox.SelectedIndex = 1;
			Assert.Equal(RaceResultCode.SecondFinished, property.Value);

			CheckedListBox checkedListBox = new CheckedListBox();
			DayOfWeekCodeCheckedListBoxProperty days = new DayOfWeekCodeCheckedListBoxProperty(checkedListBox);
			days.Value = new[] { DayOfWeekCode.Monday, DayOfWeekCode.Friday }.ToList();
			Assert.Equal(new[] { "Monday", "Friday" }, checkedListBox.CheckedItems.Cast<object>().Select(checkedListBox.GetItemText));
			checkedListBox.SetItemChecked(0, true);
			// Checking Sunday puts it ahead of the days already checked, following the list's
			// order.
			Assert.Equal(new[] { DayOfWeekCode.Sunday, DayOfWeekCode.Monday, DayOfWeekCode.Friday }, days.Value.ToArray());
		}

		[Fact]
		public void CodeListsFollowTheLanguageTheMatchAndIsValid()
		{
			ToolDataContainer.LanguageCode = LanguageCode.ja;
			ComboBox japanese = new ComboBox();
			// The labels follow the tool language at the time the wrapper is made, not at the time
			// they are read.
			new PlayTypeCodeProperty(japanese);
			ToolDataContainer.LanguageCode = LanguageCode.en;
			ComboBox english = new ComboBox();
			new PlayTypeCodeProperty(english);
			Assert.Equal(new[] { "タイムアタック", "レース" }, Shown(japanese));
			Assert.Equal(new[] { "Time attack", "Race" }, Shown(english));

			ComboBox platforms = new ComboBox();
			// The filter keeps only Android, so a value outside it selects nothing and leaves the
			// index at -1.
			PlatformCodeProperty platform = new PlatformCodeProperty(platforms, code => code == PlatformCode.Android);
			Assert.Equal(new[] { "Android" }, Shown(platforms));
			platform.Value = PlatformCode.iOS;
			Assert.Equal(-1, platforms.SelectedIndex);

			CheckedListBox checkedListBox = new CheckedListBox();
			new DayOfWeekCodeCheckedListBoxProperty(checkedListBox);
			// Seven days, with no item for the Invalid code.
			Assert.Equal(7, checkedListBox.Items.Count);
			Assert.DoesNotContain("Invalid", checkedListBox.Items.Cast<object>().Select(checkedListBox.GetItemText));
			// With nothing checked, the value is an empty list.
			Assert.Empty(new AttributeTypeCodeCheckedListBoxProperty(new CheckedListBox()).Value);
		}

		[Fact]
		public void RecordPickerOffersNoSelectionThenTheDocumentsRecords()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocCampaignEntityList.Add(doc.CreateNewDocCampaignEntity());
			doc.DocCampaignEntityList[1].DocCampaignTextDictionary[LanguageCode.ja].CampaignName = "夏";
			DocMonsterDash.Instance = doc;
			ComboBox comboBox = new ComboBox();
			CampaignComboBoxProperty property = new CampaignComboBoxProperty(comboBox);

			// The dashes stand for no record and come first. A record shows its id in four digits
			// and its Japanese name.
			Assert.Equal(new[] { "--------", doc.DocCampaignEntityList[0].ToString(), "0001:夏" }, Shown(comboBox));
			Assert.Same(DocCampaignEntity.INVALID, property.Value);
			property.Value = doc.DocCampaignEntityList[1];
			Assert.Equal(2, comboBox.SelectedIndex);
			comboBox.SelectedIndex = 0;
			// Choosing the dashes gives back the shared INVALID record itself.
			Assert.Same(DocCampaignEntity.INVALID, property.Value);
		}

		[Fact]
		public void RecordPickerListsOnlyTheRecordsThatMatch()
		{
			DocMonsterDash doc = TestDocument.Create();
			doc.DocExpTableEntityList.Add(doc.CreateNewDocExpTableEntity());
			DocMonsterDash.Instance = doc;
			ComboBox comboBox = new ComboBox();
			// The filter keeps only record 1, and the no-record item stays first.
			new ExpTableComboBoxProperty(comboBox, expTable => expTable.Id == 1);

			Assert.Equal(new object[] { DocExpTableEntity.INVALID, doc.DocExpTableEntityList[1] }, comboBox.Items.Cast<object>());
		}

		[Fact]
		public void DateFieldReadsAndWritesThePickersValue()
		{
			DateTimePicker picker = new DateTimePicker();
			DateTimeProperty property = new DateTimeProperty(picker);
			DateTime date = new DateTime(2026, 12, 13, 4, 0, 0);

			// The property reads and writes the picker's own Value, in both directions.
			property.DateTime = date;
			Assert.Equal(date, picker.Value);
			picker.Value = date.AddDays(1);
			Assert.Equal(date.AddDays(1), property.DateTime);
		}
	}
}
