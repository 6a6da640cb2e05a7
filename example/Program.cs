/*
 * Builds a small monster document in memory, writes it as master.xml into the folder named on the
 * command line, reads it back and prints its languages. It then prints a row count for each
 * exported table and every message of the data checker. It ends by binding two combo boxes on a
 * form and blocking until the form is closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;
using Gallerex.MonsterDash.MonsterDashUtil;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

namespace Gallerex.MonsterDash.Example
{
	/// <summary>
	/// Does the part of the editor's tool: makes a document, saves and opens it, exports it table
	/// by table, checks it, and binds a small form with the library's pickers.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// WinForms controls need the single-threaded apartment that STAThread gives the main
		/// thread.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			// Exactly one argument, the output folder, is accepted; anything else prints usage and
			// returns 2, while a full run returns 0.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: Example.exe <folder>");
				return 2;
			}
			ToolDataContainer.LanguageCode = LanguageCode.en;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();
			DocMonsterDash.Instance = doc;

			DocCampaignEntity campaign = doc.CreateNewDocCampaignEntity();
			campaign.DocCampaignTextDictionary[LanguageCode.en].CampaignName = "Summer campaign";
			campaign.DataStatusCode = DataStatusCode.BaseData;
			doc.DocCampaignEntityList.Add(campaign);
			DocMonsterEntity monster = doc.CreateNewDocMonsterEntity();
			monster.DocMonsterTextDictionary[LanguageCode.en].MonsterName = "Slime";
			monster.DataStatusCode = DataStatusCode.BaseData;
			doc.DocMonsterEntityList.Add(monster);
			doc.DocRaceEntityList.Add(doc.CreateNewDocRaceEntity(PlayTypeCode.race));
			doc.DocActionSkillEntityList.Add(doc.CreateNewDocActionSkillEntity());

			doc.AddLanguage(LanguageCode.ja, LanguageCode.en);
			// CreateDirectory does nothing when the folder already exists, so a second run writes
			// over the same master.xml.
			Directory.CreateDirectory(args[0]);
			string filename = Path.Combine(args[0], "master.xml");
			doc.Save<DocMonsterDash>(filename);
			doc = DocMonsterDash.Load(filename);
			// Instance is pointed at the reloaded document, so later code reads what came back
			// from the file rather than the object that was saved.
			DocMonsterDash.Instance = doc;
			Console.WriteLine("saved and opened {0} in {1}", filename, string.Join(", ", doc.LanguageCodeList));

			MonsterDashTableMappingConfig config = new MonsterDashTableMappingConfig();
			foreach (var table in config.TableDictionary)
			{
				Console.WriteLine("{0}: {1} rows", table.Value, doc.GetDataList(table.Key).Count);
			}
			foreach (string message in new DocMonsterDashDataChecker().CheckData(doc))
			{
				Console.WriteLine("check: {0}", message);
			}

			Form form = new Form() { Text = "Example", Width = 320, Height = 140 };
			ComboBox playType = new ComboBox() { Left = 10, Top = 10, Width = 280, DropDownStyle = ComboBoxStyle.DropDownList };
			ComboBox campaigns = new ComboBox() { Left = 10, Top = 50, Width = 280, DropDownStyle = ComboBoxStyle.DropDownList };
			form.Controls.Add(playType);
			form.Controls.Add(campaigns);
			new PlayTypeCodeProperty(playType).Value = PlayTypeCode.race;
			new CampaignComboBoxProperty(campaigns).Value = doc.DocCampaignEntityList[0];
			Console.WriteLine("showing the form until it is closed");
			Application.Run(form);
			return 0;
		}
	}
}
