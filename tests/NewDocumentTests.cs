using System.Linq;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Xunit;

// The tool language is one static value, so tests that set it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gallerex.MonsterDash.Tests
{
	public class NewDocumentTests
	{
		[Fact]
		public void NewDocumentHoldsTheToolLanguageAndOneBaseRecordPerDesign()
		{
			ToolDataContainer.LanguageCode = LanguageCode.en;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();

			Assert.Equal(LanguageCode.en, Assert.Single(doc.LanguageCodeList));
			foreach (DocBaseEntity entity in new DocBaseEntity[] { doc.DocGameBalanceEntityList.Single(), doc.DocGameDesignEntityList.Single(), doc.DocRaceDesignEntityList.Single(), doc.DocMatchingDesignEntityList.Single(), doc.DocMultiMatchDesignEntityList.Single() })
			{
				Assert.Equal(0, entity.Id);
				Assert.Equal(DataStatusCode.BaseData, entity.DataStatusCode);
			}
			Assert.Empty(doc.DocMonsterEntityList);
		}
	}
}
