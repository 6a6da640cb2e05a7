/*
 * Gives the tests a filled document and reflection walks over it. TestDocument makes a Japanese
 * document, copies its texts into English and adds one new record to each list, and it lists
 * records, texts and child rows by reading public properties. RecordValues gives saved members new
 * values from a shared counter and lists the field paths where two object graphs differ. The save
 * test uses both: Fill before Save, then Differences between each list of the saved and the loaded
 * document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Xunit;

// The tool language is one static value, so tests that set it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gallerex.MonsterDash.Tests
{
	/// <summary>
	/// Builds documents the way the editor's tool does, and walks their records.
	/// </summary>
	internal static class TestDocument
	{
		/// <summary>
		/// A new document in Japanese and English holding one more record of every kind, each with
		/// one row in each of its child lists.
		/// </summary>
		public static DocMonsterDash Create()
		{
			// The language is set first because CreateNewDocument takes its one language from it.
			// English is added before any record is made, so the records made after it hold texts
			// in both languages.
			ToolDataContainer.LanguageCode = LanguageCode.ja;
			DocMonsterDash doc = DocMonsterDash.CreateNewDocument();
			doc.AddLanguage(LanguageCode.en, LanguageCode.ja);
			AddOneOfEach(doc);
			return doc;
		}

		/// <summary>
		/// Adds one new record to each list below. Checkpoint, gacha, race and rival records also
		/// get one child row built with their own id, and kinds whose create call takes an argument
		/// get a fixed one.
		/// </summary>
		public static void AddOneOfEach(DocMonsterDash doc)
		{
			doc.DocActionSkillEntityList.Add(doc.CreateNewDocActionSkillEntity());
			doc.DocAiTableEntityList.Add(doc.CreateNewDocAiTableEntity());
			doc.DocBannerEntityList.Add(doc.CreateNewDocBannerEntity());
			doc.DocCampaignEntityList.Add(doc.CreateNewDocCampaignEntity());
			DocCheckPointEntity checkPoint = doc.CreateNewDocCheckPointEntity();
			checkPoint.DocCheckPointPieceList.Add(DocCheckPointPiece.Create(checkPoint.Id, 0));
			doc.DocCheckPointEntityList.Add(checkPoint);
			doc.DocCheckPointItemEntityList.Add(doc.CreateNewDocCheckPointItemEntity());
			doc.DocCourseEntityList.Add(doc.CreateNewDocCourseEntity());
			doc.DocEntryRuleEntityList.Add(doc.CreateNewDocEntryRuleEntity());
			doc.DocEvolutionBranchEntityList.Add(doc.CreateNewDocEvolutionBranchEntity(3));
			doc.DocEvolutionGoodsEntityList.Add(doc.CreateNewDocEvolutionGoodsEntity());
			doc.DocEvolutionLineEntityList.Add(doc.CreateNewDocEvolutionLineEntity(AttributeTypeCode.INVALID));
			doc.DocExpTableEntityList.Add(doc.CreateNewDocExpTableEntity());
			DocGachaEntity gacha = doc.CreateNewDocGachaEntity();
			gacha.DocGachaMonsterGroupList.Add(DocGachaMonsterGroup.Create(gacha.Id, 1, "group"));
			doc.DocGachaEntityList.Add(gacha);
			doc.DocGameBalanceEntityList.Add(doc.CreateNewDocGameBalanceEntity());
			doc.DocGameDesignEntityList.Add(doc.CreateNewDocGameDesignEntity());
			doc.DocInviteFriendEntityList.Add(doc.CreateNewDocInviteFriendEntity());
			doc.DocItemEntityList.Add(doc.CreateNewDocItemEntity());
			doc.DocItemShopEntityList.Add(doc.CreateNewDocItemShopEntity());
			doc.DocLandformEntityList.Add(doc.CreateNewDocLandformEntity());
			doc.DocLeaderSkillEntityList.Add(doc.CreateNewDocLeaderSkillEntity());
			doc.DocLoginBonusEntityList.Add(doc.CreateNewDocLoginBonusEntity(7));
			doc.DocMailEntityList.Add(doc.CreateNewDocMailEntity());
			doc.DocMarqueeEntityList.Add(doc.CreateNewDocMarqueeEntity());
			doc.DocMedalShopItemEntityList.Add(doc.CreateNewDocMedalShopItemEntity((MedalShopItemTypeCode)1, 2));
			doc.DocMissionEntityList.Add(doc.CreateNewDocMissionEntity());
			doc.DocMonsterEntityList.Add(doc.CreateNewDocMonsterEntity());
			DocRaceEntity race = doc.CreateNewDocRaceEntity(PlayTypeCode.race);
			race.DocRaceRivalList.Add(DocRaceRival.Create(race.Id, 0));
			doc.DocRaceEntityList.Add(race);
			doc.DocRaceDesignEntityList.Add(doc.CreateNewDocRaceDesignEntity());
			doc.DocRaceSeriesEntityList.Add(doc.CreateNewDocRaceSeriesEntity(PlayTypeCode.race));
			doc.DocRewardEntityList.Add(doc.CreateNewDocRewardEntity());
			doc.DocRewardBoxEntityList.Add(doc.CreateNewDocRewardBoxEntity());
			DocRivalEntity rival = doc.CreateNewDocRivalEntity();
			rival.DocRivalMonsterList.Add(DocRivalMonster.Create(rival.Id, (TeamMemberCode)0));
			doc.DocRivalEntityList.Add(rival);
			doc.DocPassiveSkillEntityList.Add(doc.CreateNewDocPassiveSkillEntity());
			doc.DocSerialCodeEntityList.Add(doc.CreateNewDocSerialCodeEntity());
			doc.DocStageEntityList.Add(doc.CreateNewDocStageEntity(PlayTypeCode.race));
			doc.DocUserSegmentEntityList.Add(doc.CreateNewDocUserSegmentEntity());
			doc.DocMultiPlayWinBonusRewardEntityList.Add(doc.CreateNewDocMultiPlayWinBonusRewardEntity());
			doc.DocMatchingDesignEntityList.Add(doc.CreateNewDocMatchingDesignEntity());
			doc.DocMultiMatchDesignEntityList.Add(doc.CreateNewDocMultiMatchDesignEntity());
			doc.DocSeasonEntityList.Add(doc.CreateNewDocSeasonEntity());
		}

		/// <summary>
		/// Every record list of the document, by its property name.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, IList>> EntityLists(DocMonsterDash doc)
		{
			// Every public property whose name ends in EntityList, with its value taken as an
			// IList. The name is what tests report and match lists by.
			return typeof(DocMonsterDash).GetProperties()
				.Where(property => property.Name.EndsWith("EntityList"))
				.Select(property => new KeyValuePair<string, IList>(property.Name, (IList)property.GetValue(doc)));
		}

		public static IEnumerable<DocBaseEntity> Entities(DocMonsterDash doc)
		{
			// All records of all lists, cast to their common base type.
			return EntityLists(doc).SelectMany(list => list.Value.Cast<DocBaseEntity>());
		}

		/// <summary>
		/// The texts of a record by language; empty for the kinds that have none.
		/// </summary>
		public static IDictionary Texts(DocBaseEntity entity)
		{
			// Takes the one property of the record whose value is a dictionary. SingleOrDefault
			// throws if a record has two, and a record with none gives an empty Hashtable.
			return entity.GetType().GetProperties().Select(property => property.GetValue(entity)).OfType<IDictionary>().SingleOrDefault() ?? new Hashtable();
		}

		/// <summary>
		/// What the record holds beside its texts: its row and its child rows.
		/// </summary>
		public static IEnumerable<object> Parts(DocBaseEntity entity)
		{
			// Only properties declared on the record's own type are read, so those of its base
			// types are not walked.
			foreach (PropertyInfo property in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				// Indexers are skipped, since reading them would need an index.
				object value = property.GetIndexParameters().Length == 0 ? property.GetValue(entity) : null;
				// A row is yielded whole, and a list yields each of its items. A generic
				// dictionary is neither, so the texts are left out.
				if (value is Gallerex.Sdk.Documents.DocBase)
				{
					yield return value;
				}
				else if (value is IList list)
				{
					foreach (object child in list)
					{
						yield return child;
					}
				}
			}
		}
	}

	/// <summary>
	/// Gives every saved member of a record a value of its own, as an edit in the editor would,
	/// and finds the fields in which two records differ.
	/// </summary>
	internal static class RecordValues
	{
		/// <summary>
		/// Shared by all fills and raised before each value, so no two members get the same number.
		/// The first int given is 101.
		/// </summary>
		private static int counter = 100;

		/// <summary>
		/// Ids, languages and statuses are kept, so the record stays joined to its texts and
		/// child rows.
		/// </summary>
		public static void Fill(object record)
		{
			// Goes over writable, readable, non-indexed properties first, then public fields that
			// are not readonly. Each kept member gets a value built from its type and its current
			// value.
			foreach (PropertyInfo property in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.GetSetMethod() != null && property.GetGetMethod() != null && property.GetIndexParameters().Length == 0 && IsEdited(property))
				{
					property.SetValue(record, NewValue(property.PropertyType, property.GetValue(record)));
				}
			}
			foreach (FieldInfo field in record.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!field.IsInitOnly && IsEdited(field))
				{
					field.SetValue(record, NewValue(field.FieldType, field.GetValue(record)));
				}
			}
		}

		private static bool IsEdited(MemberInfo member)
		{
			// XmlIgnore marks a member the XmlSerializer leaves out, so it is not given a value.
			// The suffix check skips every name ending in Id or id.
			return !member.IsDefined(typeof(XmlIgnoreAttribute), true) && !member.Name.EndsWith("Id") && !member.Name.EndsWith("id")
				&& member.Name != "LanguageCode" && member.Name != "DataStatusCode";
		}

		private static object NewValue(Type type, object current)
		{
			// With counter at 100, this call gives 101 for an int, 101.25 for a float, 101.5 for a
			// double or value101 for a string.
			++counter;
			if (type == typeof(int)) return counter;
			if (type == typeof(float)) return counter + 0.25f;
			if (type == typeof(double)) return counter + 0.5;
			if (type == typeof(string)) return "value" + counter;
			// A bool is flipped, so it always differs from the value it had.
			if (type == typeof(bool)) return !(bool)current;
			// 0 and 1 name a code in every enum that names two, and no code the load leaves out.
			if (type.IsEnum) return Enum.ToObject(type, counter % 2);
			if (type == typeof(DateTime)) return new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Local).AddMinutes(counter);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type itemType = type.GetGenericArguments()[0];
				// A null or empty list gets one new item. A list that has items keeps them and
				// fills those that are objects, while value items and strings stay as they are.
				IList list = (IList)current ?? (IList)Activator.CreateInstance(type);
				if (list.Count == 0)
				{
					// Value-type items start from their default and others from null, so NewValue
					// builds a fresh one.
					list.Add(NewValue(itemType, itemType.IsValueType ? Activator.CreateInstance(itemType) : null));
				}
				else if (!itemType.IsValueType && itemType != typeof(string))
				{
					foreach (object item in list)
					{
						Fill(item);
					}
				}
				return list;
			}
			// Any other type is taken as an object to fill in place, made with its parameterless
			// constructor when null.
			object value = current ?? Activator.CreateInstance(type);
			Fill(value);
			return value;
		}

		/// <summary>
		/// The paths of the fields, private ones too, in which a and b differ; change flags aside.
		/// </summary>
		public static IEnumerable<string> Differences(object a, object b, string path)
		{
			// Both null gives no difference. One null, or unlike types, gives the path alone.
			if (a == null || b == null || a.GetType() != b.GetType())
			{
				if (a != null || b != null) yield return path;
				yield break;
			}
			Type type = a.GetType();
			// Leaves are compared by Equals, and the path carries both values.
			if (type.IsPrimitive || type.IsEnum || a is string || a is DateTime)
			{
				if (!a.Equals(b)) yield return path + ": " + a + " / " + b;
				yield break;
			}
			if (a is IDictionary dictionaryA)
			{
				IDictionary dictionaryB = (IDictionary)b;
				// Keys are walked from a only, so a key that only b holds shows just through the
				// count line.
				if (dictionaryA.Count != dictionaryB.Count) yield return path + ".Count";
				foreach (object key in dictionaryA.Keys)
				{
					foreach (string difference in Differences(dictionaryA[key], dictionaryB.Contains(key) ? dictionaryB[key] : null, path + "[" + key + "]")) yield return difference;
				}
				yield break;
			}
			if (a is IList listA)
			{
				IList listB = (IList)b;
				if (listA.Count != listB.Count) yield return path + ".Count";
				// Items are paired by index up to the shorter length, after the count line for
				// unequal lengths.
				for (int i = 0; i < Math.Min(listA.Count, listB.Count); ++i)
				{
					foreach (string difference in Differences(listA[i], listB[i], path + "[" + i + "]")) yield return difference;
				}
				yield break;
			}
			// Any other object is walked field by field up its base types, private fields
			// included, skipping any field named modified.
			for (; type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.Name == "modified") continue;
					foreach (string difference in Differences(field.GetValue(a), field.GetValue(b), path + "." + field.Name)) yield return difference;
				}
			}
		}
	}
}
