// Stands in for the SDK's codes (Gallerex.Sdk.Codes): languages, record status, platform and
// weekday codes, and their labels in each language.
using System;
using System.Collections.Generic;

namespace Gallerex.Sdk.Codes
{
	/// <summary>
	/// Languages of the texts. Save writes the lower-cased name into a file name and Load finds
	/// only two-letter names.
	/// </summary>
	public enum LanguageCode
	{
		INVALID = -1,
		ja = 0,
		en = 1,
	}

	/// <summary>
	/// Status of a record: a new record stays in the document, only BaseData is exported.
	/// </summary>
	public enum DataStatusCode
	{
		New = 0,
		BaseData = 1,
	}

	/// <summary>
	/// Platform of a user segment.
	/// </summary>
	public enum PlatformCode
	{
		iOS = 1,
		Android = 2,
	}

	public enum DayOfWeekCode
	{
		INVALID = -1,
		Sunday = 0,
		Monday = 1,
		Tuesday = 2,
		Wednesday = 3,
		Thursday = 4,
		Friday = 5,
		Saturday = 6,
	}

	/// <summary>
	/// One code with its label.
	/// </summary>
	public class DocCode<T>
	{
		public T code;
		public string codeName;

		public override string ToString()
		{
			return codeName;
		}
	}

	/// <summary>
	/// The SDK's code labels in one language.
	/// </summary>
	public class CodeContainer
	{
		private static readonly Dictionary<LanguageCode, CodeContainer> codeContainerDictionary = new Dictionary<LanguageCode, CodeContainer>()
		{
			{ LanguageCode.ja, new CodeContainer(LanguageCode.ja) },
			{ LanguageCode.en, new CodeContainer(LanguageCode.en) },
		};

		public static CodeContainer GetCodeContainer(LanguageCode languageCode)
		{
			return codeContainerDictionary[languageCode];
		}

		public Dictionary<DataStatusCode, DocCode<DataStatusCode>> DataStatusCodeDictionary { get; private set; }
		public Dictionary<PlatformCode, DocCode<PlatformCode>> PlatformCodeDictionary { get; private set; }
		public Dictionary<DayOfWeekCode, DocCode<DayOfWeekCode>> DayOfWeekCodeDictionary { get; private set; }

		private CodeContainer(LanguageCode languageCode)
		{
			int index = languageCode == LanguageCode.ja ? 0 : 1;
			DataStatusCodeDictionary = Labels(index,
				(DataStatusCode.New, new[] { "新規", "New" }),
				(DataStatusCode.BaseData, new[] { "基本データ", "Base data" }));
			PlatformCodeDictionary = Labels(index,
				(PlatformCode.iOS, new[] { "iOS", "iOS" }),
				(PlatformCode.Android, new[] { "Android", "Android" }));
			DayOfWeekCodeDictionary = Labels(index,
				(DayOfWeekCode.INVALID, new[] { "無効", "Invalid" }),
				(DayOfWeekCode.Sunday, new[] { "日曜日", "Sunday" }),
				(DayOfWeekCode.Monday, new[] { "月曜日", "Monday" }),
				(DayOfWeekCode.Tuesday, new[] { "火曜日", "Tuesday" }),
				(DayOfWeekCode.Wednesday, new[] { "水曜日", "Wednesday" }),
				(DayOfWeekCode.Thursday, new[] { "木曜日", "Thursday" }),
				(DayOfWeekCode.Friday, new[] { "金曜日", "Friday" }),
				(DayOfWeekCode.Saturday, new[] { "土曜日", "Saturday" }));
		}

		private static Dictionary<T, DocCode<T>> Labels<T>(int index, params (T code, string[] names)[] labels)
		{
			var dictionary = new Dictionary<T, DocCode<T>>();
			foreach (var label in labels)
			{
				dictionary.Add(label.code, new DocCode<T>() { code = label.code, codeName = label.names[index] });
			}
			return dictionary;
		}
	}
}
