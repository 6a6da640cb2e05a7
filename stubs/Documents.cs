// Stands in for the SDK's document base classes (Gallerex.Sdk.Documents): change tracking and
// status of a record, and XML load and save of a document.
using System;
using System.Collections.Generic;
using System.IO;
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
				using (FileStream stream = File.OpenRead(filename))
				{
					return new XmlSerializer(typeof(T)).Deserialize(stream) as T;
				}
			}
			catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>
		/// Writes this document to an XML file as type T.
		/// </summary>
		public virtual bool Save<T>(string filename)
		{
			using (StreamWriter writer = new StreamWriter(filename))
			{
				new XmlSerializer(typeof(T)).Serialize(writer, this);
			}
			return true;
		}

		/// <summary>
		/// The rows of one exported row type.
		/// </summary>
		public abstract List<object> GetDataList(System.Type type);
	}
}
