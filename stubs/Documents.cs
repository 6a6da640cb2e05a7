// Stands in for the SDK's document base classes (Gallerex.Sdk.Documents): change tracking and
// status of a record, and XML load and save of a document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Documents
{
	/// <summary>
	/// Base of every record: its change flag and its status.
	/// </summary>
	public abstract class DocBase
	{
		protected bool modified;
		protected LanguageCode languageCode = LanguageCode.INVALID;
		private DataStatusCode dataStatusCode;

		[XmlIgnore]
		public bool Modified
		{
			get { return modified; }
		}

		public virtual void ResetModified()
		{
			modified = false;
		}

		[XmlIgnore]
		public virtual int Id
		{
			get { return -1; }
		}

		public virtual DataStatusCode DataStatusCode
		{
			get { return dataStatusCode; }
			set
			{
				dataStatusCode = value;
				modified = true;
			}
		}

		[XmlIgnore]
		public LanguageCode LanguageCode
		{
			get { return languageCode; }
			set
			{
				languageCode = value;
				modified = true;
			}
		}
	}

	/// <summary>
	/// A document saved as one XML file, with change tracking over its lists of records.
	/// </summary>
	public abstract class DocTool
	{
		protected bool modified;

		[XmlIgnore]
		public virtual bool Modified
		{
			get { return modified; }
		}

		public virtual void ResetModified()
		{
			modified = false;
		}

		public void ResetModified<T>(List<T> list) where T : DocBase
		{
			foreach (T t in list)
			{
				t.ResetModified();
			}
		}

		public bool GetModified<T>(List<T> list) where T : DocBase
		{
			return list.Exists(t => t.Modified);
		}

		/// <summary>
		/// Reads a document of type T from an XML file; null when the file does not load.
		/// </summary>
		public static T Load<T>(string filename) where T : class
		{
			try
			{
				using (XmlReader reader = XmlReader.Create(filename))
				{
					reader.MoveToContent();
					return DocXml.Read(reader, typeof(T)) as T;
				}
			}
			catch (Exception exception) when (exception is IOException || exception is XmlException || exception is FormatException)
			{
				return null;
			}
		}

		/// <summary>
		/// Writes this document to an XML file as type T.
		/// </summary>
		public virtual bool Save<T>(string filename)
		{
			using (XmlWriter writer = XmlWriter.Create(filename, new XmlWriterSettings() { Indent = true }))
			{
				DocXml.Write(writer, typeof(T).Name, this, typeof(T));
			}
			return true;
		}

		/// <summary>
		/// The rows of one exported row type.
		/// </summary>
		public abstract List<object> GetDataList(System.Type type);
	}

	/// <summary>
	/// The XML form of a document. Its members are the ones XmlSerializer takes: public fields and
	/// public read/write properties not marked XmlIgnore, base class members first; a list is
	/// written item by item. Codes are written as numbers, so a code value that its enum has no
	/// name for comes back as it was.
	/// </summary>
	internal static class DocXml
	{
		public static void Write(XmlWriter writer, string name, object value, System.Type type)
		{
			if (value == null)
			{
				return;
			}
			writer.WriteStartElement(name);
			if (IsSimple(type))
			{
				writer.WriteString(ToText(value));
			}
			else if (ItemType(type) is System.Type itemType)
			{
				foreach (object item in (IEnumerable)value)
				{
					Write(writer, itemType.Name, item, itemType);
				}
			}
			else
			{
				foreach (MemberInfo member in Members(type))
				{
					Write(writer, member.Name, GetValue(member, value), MemberType(member));
				}
			}
			writer.WriteEndElement();
		}

		public static object Read(XmlReader reader, System.Type type)
		{
			if (IsSimple(type))
			{
				return FromText(reader.ReadElementContentAsString(), type);
			}
			System.Type itemType = ItemType(type);
			IList list = itemType == null ? null : (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
			object value = list ?? Activator.CreateInstance(type);
			Dictionary<string, MemberInfo> members = itemType == null ? Members(type).ToDictionary(member => member.Name) : null;
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			while (!isEmpty && reader.MoveToContent() == XmlNodeType.Element)
			{
				if (list != null)
				{
					list.Add(Read(reader, itemType));
				}
				else if (members.TryGetValue(reader.LocalName, out MemberInfo member))
				{
					SetValue(member, value, Read(reader, MemberType(member)));
				}
				else
				{
					reader.Skip();
				}
			}
			if (!isEmpty)
			{
				reader.ReadEndElement();
			}
			return type.IsArray ? ToArray(list, itemType) : value;
		}

		private static bool IsSimple(System.Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
		}

		/// <summary>
		/// The item type of an array or a List; null for any other type.
		/// </summary>
		private static System.Type ItemType(System.Type type)
		{
			if (type.IsArray)
			{
				return type.GetElementType();
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return type.GetGenericArguments()[0];
			}
			if (typeof(IEnumerable).IsAssignableFrom(type) || type.IsInterface || type.IsAbstract)
			{
				throw new InvalidOperationException(string.Format("{0} cannot be written as XML.", type));
			}
			return null;
		}

		private static object ToArray(IList list, System.Type itemType)
		{
			Array array = Array.CreateInstance(itemType, list.Count);
			list.CopyTo(array, 0);
			return array;
		}

		private static readonly Dictionary<System.Type, List<MemberInfo>> membersByType = new Dictionary<System.Type, List<MemberInfo>>();

		/// <summary>
		/// Found once per type, since a document holds many records of each.
		/// </summary>
		private static List<MemberInfo> Members(System.Type type)
		{
			if (!membersByType.TryGetValue(type, out List<MemberInfo> members))
			{
				members = FindMembers(type);
				membersByType.Add(type, members);
			}
			return members;
		}

		private static List<MemberInfo> FindMembers(System.Type type)
		{
			// Walks from the type to its bases; a member hidden or overridden by a derived class
			// is taken once, as the derived class declares it.
			List<List<MemberInfo>> declared = new List<List<MemberInfo>>();
			HashSet<string> names = new HashSet<string>();
			for (; type != null && type != typeof(object); type = type.BaseType)
			{
				List<MemberInfo> members = new List<MemberInfo>();
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				foreach (MemberInfo member in type.GetFields(flags).Where(field => !field.IsInitOnly).Cast<MemberInfo>().Concat(type.GetProperties(flags)))
				{
					if (names.Add(member.Name) && !member.IsDefined(typeof(XmlIgnoreAttribute), true) && IsReadWrite(member))
					{
						members.Add(member);
					}
				}
				declared.Insert(0, members);
			}
			return declared.SelectMany(members => members).ToList();
		}

		private static bool IsReadWrite(MemberInfo member)
		{
			PropertyInfo property = member as PropertyInfo;
			return property == null || (property.GetGetMethod() != null && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0);
		}

		private static System.Type MemberType(MemberInfo member)
		{
			return member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
		}

		private static object GetValue(MemberInfo member, object target)
		{
			return member is PropertyInfo property ? property.GetValue(target) : ((FieldInfo)member).GetValue(target);
		}

		private static void SetValue(MemberInfo member, object target, object value)
		{
			if (member is PropertyInfo property)
			{
				property.SetValue(target, value);
			}
			else
			{
				((FieldInfo)member).SetValue(target, value);
			}
		}

		private static string ToText(object value)
		{
			switch (value)
			{
				case Enum code:
					return Convert.ToInt64(code).ToString(CultureInfo.InvariantCulture);
				case DateTime dateTime:
					return XmlConvert.ToString(dateTime, XmlDateTimeSerializationMode.RoundtripKind);
				case float single:
					return XmlConvert.ToString(single);
				case double number:
					return XmlConvert.ToString(number);
				case bool flag:
					return XmlConvert.ToString(flag);
				default:
					return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		private static object FromText(string text, System.Type type)
		{
			if (type.IsEnum)
			{
				return Enum.ToObject(type, long.Parse(text, CultureInfo.InvariantCulture));
			}
			if (type == typeof(DateTime))
			{
				return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
			}
			if (type == typeof(float))
			{
				return XmlConvert.ToSingle(text);
			}
			if (type == typeof(double))
			{
				return XmlConvert.ToDouble(text);
			}
			if (type == typeof(bool))
			{
				return XmlConvert.ToBoolean(text);
			}
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
