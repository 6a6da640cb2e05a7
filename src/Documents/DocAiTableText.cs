/*
 * Defines the per-language text of a record. DocBaseText keeps an id, a language, a name and a
 * description, and each setter raises the modified flag. DocAiTableText exposes the id and name as
 * AiTableId and AiTableName. DataAiTableText copies these into a new data row on each read, and
 * texts order by table id and then by language.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	//--------------------------------------------------------------
	//
	// DocBaseText
	//
	//--------------------------------------------------------------
	public abstract class DocBaseText : DocBase
	{
		private int id = -1;
		/// <summary>
		/// The new modifier hides an inherited member of the same name, so base-class code that
		/// reads its own languageCode does not see this value.
		/// </summary>
		private new LanguageCode languageCode = (LanguageCode)(-1);
		private string name = "";
		private string description = "";

		/// <summary>
		/// XmlIgnore here and on Name keeps XML output from writing these base members. The public
		/// AiTableId and AiTableName wrappers carry the same values instead.
		/// </summary>
		[XmlIgnore]
		public int _Id
		{
			set
			{
				this.id = value;
				this.modified = true;
			}
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Hides rather than overrides the base LanguageCode, so a DocBase-typed reference reads
		/// the base member, not this one.
		/// </summary>
		public new LanguageCode LanguageCode
		{
			get { return this.languageCode; }
			set
			{
				this.languageCode = value;
				this.modified = true;
			}
		}

		[XmlIgnore]
		protected string Name
		{
			get { return name; }
			set
			{
				this.name = value;
				this.modified = true;
			}
		}

		public string Description
		{
			get { return description; }
			set
			{
				this.description = value;
				this.modified = true;
			}
		}
	}


	//--------------------------------------------------------------
	//
	// DocAiTableText
	//
	//--------------------------------------------------------------
	public class DocAiTableText : DocBaseText, ICloneable, IComparable
	{
		public static DocAiTableText INVALID;
		/// <summary>
		/// Going through the setters leaves the sentinel marked modified.
		/// </summary>
		static DocAiTableText()
		{
			var x = new DocAiTableText();
			x.AiTableId = -1;
			x.LanguageCode = (LanguageCode)(-1);

			INVALID = x;
		}

		[XmlIgnore]
		public override int Id
		{
			get
			{
				return this.AiTableId;
			}
		}

		/// <summary>
		/// Builds a new row on each read; the language enum goes in as its int value.
		/// </summary>
		[XmlIgnore]
		public DataAiTableText DataAiTableText
		{
			get
			{
				MonsterDash.Data.DataAiTableText dataAiTableText = new DataAiTableText();

				dataAiTableText.ai_table_id = this.AiTableId;
				dataAiTableText.language = (int)(this.LanguageCode);
				dataAiTableText.ai_table_name = this.AiTableName;
				dataAiTableText.description = this.Description;

				//------------
				return dataAiTableText;
			}
		}

		// << 補助属性

		public int AiTableId
		{
			set
			{
				this._Id = value;
			}
			get
			{
				return this._Id;
			}
		}

		public string AiTableName
		{
			set
			{
				this.Name = value;
			}
			get
			{
				return this.Name;
			}
		}

		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return MonsterDash.Data.Validator.isValidId(this.AiTableId);
			}
		}
		// >> 補助属性

		//--------------------------------------------------------------
		// << IComparable
		//--------------------------------------------------------------
		public int CompareTo(object obj)
		{
			// obj must be a DocAiTableText; null or another type leaves the cast null, and the
			// member access throws NullReferenceException.
			var docAiTableText = obj as DocAiTableText;

			// Ties on AiTableId fall back to LanguageCode, compared by the enum's underlying
			// value, so all languages of table 5 sort together after every text of table 4.
			var x = this.AiTableId.CompareTo(docAiTableText.AiTableId);
			if (x == 0)
			{
				x = this.LanguageCode.CompareTo(docAiTableText.LanguageCode);
			}
			return x;
		}
		//--------------------------------------------------------------
		// >> IComparable
		//--------------------------------------------------------------


		//--------------------------------------------------------------
		// << ICoppy
		//--------------------------------------------------------------
		public object Clone()
		{
			var docAiTableText = new DocAiTableText();
			return DocAiTableText.Copy(this, docAiTableText);
		}

		public DocAiTableText Copy(DocAiTableText docAiTableText)
		{
			return DocAiTableText.Copy(docAiTableText, this);
		}

		public static DocAiTableText Copy(DocAiTableText src, DocAiTableText dst)
		{
			// Copying the members is left to Util.Copy. Clone feeds it a fresh instance, and the
			// instance Copy fills this one from the argument.
			return Util.Copy(src, dst);
		}
		//--------------------------------------------------------------
		// >> ICoppy
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << Objectのメソッドのオーバーライド
		//--------------------------------------------------------------
		public override string ToString()
		{
			if (this.IsValid == true)
			{
				// Id 3 named "abc" shows as "0003 : abc"; when Validator.isValidId rejects the id,
				// dashes are shown instead.
				return string.Format("{0:D4} : {1}", this.AiTableId, this.AiTableName);
			}
			return "--------";
		}
		//--------------------------------------------------------------
		// >> Objectのメソッドのオーバーライド
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << メソッド
		//--------------------------------------------------------------
		public static DocAiTableText Create(int aiTableId, LanguageCode languageCode)
		{
			// The text is flagged New. Its name and description start empty.
			var docAiTableText = new DocAiTableText();

			docAiTableText.DataStatusCode = DataStatusCode.New;
			docAiTableText.AiTableId = aiTableId;
			docAiTableText.LanguageCode = languageCode;

			return docAiTableText;
		}
		//--------------------------------------------------------------
		// >> メソッド
		//--------------------------------------------------------------
	}
}
