/*
 * Joins one DocAiTable with its per-language DocAiTableText objects so they can be edited, copied
 * and saved as a unit. The entity's Id and DataStatusCode pass straight through to the inner
 * table. Modified and ResetModified cover the entity, the table and every text, and AiTableName
 * reads the text for the tool's current language. Entities come from Create for new tables, where
 * every part starts as New, or from SetupEntity, which pairs given tables with the texts that
 * carry their ids.
 */
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	//--------------------------------------------------------------
	//
	// DocBaseEntity
	//
	//--------------------------------------------------------------
	public abstract class DocBaseEntity : DocBase
	{
		/// <summary>
		/// Adds a text for languageCode by copying the one kept for srcLanguageCode, and returns
		/// the new text.
		/// </summary>
		public abstract DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode);
	}

	//--------------------------------------------------------------
	//
	// DocAiTableEntity
	//
	//--------------------------------------------------------------
	public class DocAiTableEntity : DocBaseEntity, ICloneable, IComparable
	{
		public static DocAiTableEntity INVALID;
		static DocAiTableEntity()
		{
			// The sentinel reuses the DocAiTable.INVALID object itself. It gets one text for
			// whichever language ToolDataContainer.LanguageCode holds when this type is first
			// initialized.
			var docAiTableValue = DocAiTable.INVALID;
			var docAiTableTextDictionary = CreateAiTableTextDictionary(-1);

			var x = new DocAiTableEntity() { DocAiTable = docAiTableValue, DocAiTableTextDictionary = docAiTableTextDictionary };
			INVALID = x;
		}

		[XmlIgnore]
		public override int Id
		{
			get
			{
				return this.DocAiTable.AiTableId;
			}
		}

		/// <summary>
		/// The status is held only by the inner table, so DocAiTable must be set before this is
		/// read or written.
		/// </summary>
		public override DataStatusCode DataStatusCode
		{
			get
			{
				return this.DocAiTable.DataStatusCode;
			}
			set
			{
				this.DocAiTable.DataStatusCode = value;
			}
		}

		[XmlIgnore]
		public DocAiTable DocAiTable
		{
			get;
			set;
		}

		[XmlIgnore]
		public Dictionary<LanguageCode, DocAiTableText> DocAiTableTextDictionary
		{
			get;
			set;
		}


		/// <summary>
		/// Checks the entity's own flag, then the table, then each text, and returns true on the
		/// first one set. This hides rather than overrides the base member, so only a reference
		/// typed as DocAiTableEntity gets this combined check.
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get
			{
				if (base.Modified == true)
				{
					return true;
				}
				else if (this.DocAiTable.Modified == true)
				{
					return true;
				}

				foreach (var kv in this.DocAiTableTextDictionary)
				{
					if (kv.Value.Modified == true)
					{
						return true;
					}
				}

				return false;
			}
		}


		public string AiTableName
		{
			get
			{
				// Throws KeyNotFoundException when no text exists for the current tool language.
				var docAiTableText = this.DocAiTableTextDictionary[ToolDataContainer.LanguageCode];
				var n = docAiTableText.AiTableName;

				return n;
			}
		}

		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			// The source text must exist. The copy replaces any text already stored under
			// languageCode, and setting its LanguageCode marks the copy modified.
			var docAiTableText = this.DocAiTableTextDictionary[srcLanguageCode];
			var newDocAiTableText = docAiTableText.Clone() as DocAiTableText;
			newDocAiTableText.LanguageCode = languageCode;

			this.DocAiTableTextDictionary[languageCode] = newDocAiTableText;

			return newDocAiTableText;
		}

		/// <summary>
		/// Clears the flags at all three levels, so Modified reads false until the next edit.
		/// </summary>
		public override void ResetModified()
		{
			this.modified = false;
			this.DocAiTable.ResetModified();

			foreach (var kv in this.DocAiTableTextDictionary)
			{
				kv.Value.ResetModified();
			}
		}

		//--------------------------------------------------------------
		// << IComparable
		//--------------------------------------------------------------
		public int CompareTo(object obj)
		{
			var docAiTableEntity = obj as DocAiTableEntity;
			return this.Id.CompareTo(docAiTableEntity.Id);
		}
		//--------------------------------------------------------------
		// >> IComparable
		//--------------------------------------------------------------


		//--------------------------------------------------------------
		// << ICoppy
		//--------------------------------------------------------------
		public object Clone()
		{
			var docAiTableEntity = new DocAiTableEntity();
			return DocAiTableEntity.Copy(this, docAiTableEntity);
		}

		public DocAiTableEntity Copy(DocAiTableEntity docAiTableEntity)
		{
			return DocAiTableEntity.Copy(docAiTableEntity, this);
		}

		/// <summary>
		/// Gives dst a new dictionary of cloned texts and a cloned table, so dst holds none of
		/// src's text or table objects. Nothing else on dst, such as its own modified flag, is
		/// touched.
		/// </summary>
		public static DocAiTableEntity Copy(DocAiTableEntity src, DocAiTableEntity dst)
		{
			var docAiTableTextDictionary = new Dictionary<LanguageCode, DocAiTableText>();
			foreach (var kv in src.DocAiTableTextDictionary)
			{
				var languageCode = kv.Key;
				var docAiTableText = kv.Value;

				docAiTableTextDictionary.Add(languageCode, (docAiTableText.Clone() as DocAiTableText));
			}

			dst.DocAiTable = (src.DocAiTable.Clone() as DocAiTable);
			dst.DocAiTableTextDictionary = docAiTableTextDictionary;

			return dst;
		}
		//--------------------------------------------------------------
		// >> ICoppy
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << Objectのメソッドのオーバーライド
		//--------------------------------------------------------------
		public override string ToString()
		{
			// Compares against the INVALID sentinel instead of checking the id. For example, id 12
			// with name "Boss" gives "0012:Boss", and a missing text for the current language
			// throws.
			if (this != INVALID)
			{
				var n = DocAiTableTextDictionary[ToolDataContainer.LanguageCode].AiTableName;
				return string.Format("{0:D4}:{1}", this.DocAiTable.AiTableId, n);
			}
			return "--------";
		}
		//--------------------------------------------------------------
		// >> Objectのメソッドのオーバーライド
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << メソッド
		//--------------------------------------------------------------
		private static Dictionary<LanguageCode, DocAiTableText> CreateAiTableTextDictionary(int aiTableId)
		{
			// Builds the text set for the current tool language only.
			var languageCodeList = new List<LanguageCode>() { ToolDataContainer.LanguageCode };
			return CreateAiTableTextDictionary(aiTableId, languageCodeList);
		}
		private static Dictionary<LanguageCode, DocAiTableText> CreateAiTableTextDictionary(int aiTableId, List<LanguageCode> languageCodeList)
		{
			var docAiTableTextDictionary = new Dictionary<LanguageCode, DocAiTableText>();
			// A language listed twice makes Dictionary.Add throw ArgumentException.
			foreach (var languageCode in languageCodeList)
			{
				var docAiTableText = DocAiTableText.Create(aiTableId, languageCode);
				docAiTableTextDictionary.Add(languageCode, docAiTableText);
			}
			return docAiTableTextDictionary;
		}

		/// <summary>
		/// Both the table and one text per listed language start as New. An empty list produces an
		/// entity with no texts, and AiTableName then throws.
		/// </summary>
		public static DocAiTableEntity Create(int aiTableId, List<LanguageCode> languageCodeList)
		{
			var docAiTable = DocAiTable.Create(aiTableId);
			var docAiTableTextDictionary = CreateAiTableTextDictionary(aiTableId, languageCodeList);

			var docAiTableEntity = new DocAiTableEntity();
			docAiTableEntity.DocAiTable = docAiTable;
			// This writes through to the inner table, which DocAiTable.Create has already flagged
			// New.
			docAiTableEntity.DataStatusCode = DataStatusCode.New;
			docAiTableEntity.DocAiTableTextDictionary = docAiTableTextDictionary;

			return docAiTableEntity;
		}

		/// <summary>
		/// For each table, scans the text lists of every language and keeps the texts whose
		/// AiTableId matches, keyed by each text's own LanguageCode. A table with no matching text
		/// gets an empty dictionary, and texts that match no table are dropped. Two matching texts
		/// with the same language make Add throw ArgumentException. The work grows with the number
		/// of tables times the total number of texts.
		/// </summary>
		public static List<DocAiTableEntity> SetupEntity(List<DocAiTable> docAiTableList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			var docAiTableEntityList = new List<DocAiTableEntity>();
			foreach (var docAiTable in docAiTableList)
			{
				var docAiTableTextDictionary = new Dictionary<LanguageCode, DocAiTableText>();

				var aiTableId = docAiTable.AiTableId;
				foreach (var kv in docMonsterDashTextDictionary)
				{
					var docMonsterDashText = kv.Value;
					foreach (var docAiTableText in docMonsterDashText.DocAiTableTextList)
					{
						if (docAiTableText.AiTableId == aiTableId)
						{
							docAiTableTextDictionary.Add(docAiTableText.LanguageCode, docAiTableText);
						}
					}
				}

				var docAiTableEntity = new DocAiTableEntity() { DocAiTable = docAiTable, DocAiTableTextDictionary = docAiTableTextDictionary };
				docAiTableEntityList.Add(docAiTableEntity);
			}

			return docAiTableEntityList;
		}
		//--------------------------------------------------------------
		// >> メソッド
		//--------------------------------------------------------------
	}
}
