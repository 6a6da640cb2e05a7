/*
 * Keeps one AI table in editable form: its id, action skill effect type, weight set and memo.
 * Every setter raises the inherited modified flag. DataAiTable flattens the document into a
 * DataAiTable row with the weights as JSON. Ordering, display and the Id override all key off
 * AiTableId, and INVALID is a shared sentinel whose id is -1.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	//--------------------------------------------------------------
	//
	// DocAiTable
	//
	//--------------------------------------------------------------
	public class DocAiTable : DocBase, ICloneable, IComparable
	{
		/// <summary>
		/// The id and the effect type both start at -1, so a bare new instance reads as unset until
		/// Create or a setter fills them in.
		/// </summary>
		private int aiTableId = -1;
		private ActionSkillEffectTypeCode actionSkillEffectTypeCode = (ActionSkillEffectTypeCode)(-1);
		/// <summary>
		/// Each new instance gets its own AiParam, so weights are not shared until one AiParam
		/// object is assigned to two tables.
		/// </summary>
		private AiParam aiParam = new AiParam();
		private string memo = "";

		/// <summary>
		/// Built once in the static constructor; going through the AiTableId setter there also
		/// leaves it marked modified.
		/// </summary>
		public static DocAiTable INVALID;
		static DocAiTable()
		{
			var x = new DocAiTable();
			x.AiTableId = -1;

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
		/// Builds a new DataAiTable on every read from the id, the effect type as its int value and
		/// the current weights serialized to JSON. The memo is not part of this row.
		/// </summary>
		[XmlIgnore]
		public DataAiTable DataAiTable
		{
			get
			{
				string szParam = JsonConvert.SerializeObject(this.aiParam);

				MonsterDash.Data.DataAiTable dataAiTable = new DataAiTable();

				dataAiTable.ai_table_id = this.AiTableId;
				dataAiTable.action_skill_effect_type = (int)(this.ActionSkillEffectTypeCode);
				dataAiTable.param = szParam;

				//------------
				return dataAiTable;
			}
		}

		// << 補助属性

		public int AiTableId
		{
			set
			{
				this.aiTableId = value;
				this.modified = true;
			}
			get
			{
				return this.aiTableId;
			}
		}

		public ActionSkillEffectTypeCode ActionSkillEffectTypeCode
		{
			get { return actionSkillEffectTypeCode; }
			set 
			{
                actionSkillEffectTypeCode = value;
                this.modified = true;
            }
		}

		/// <summary>
		/// Only assigning a new AiParam raises the modified flag; changing a weight on the object
		/// already held does not.
		/// </summary>
		public AiParam AiParam
		{
			get { return this.aiParam; }
			set
			{
				this.aiParam = value;
				this.modified = true;
			}
		}

		public string Memo
		{
			get { return memo; }
			set
			{
				this.memo = value;
				this.modified = true;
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

		[XmlIgnore]
		public string ActionSkillEffectTypeCodeName
		{
			get
			{
				// Looks the effect type's display name up in the code container for the tool's
				// current language, so the text follows ToolDataContainer.LanguageCode.
				var codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				var docCode = codeContainer.ActionSkillEffectTypeCodeDictionary[this.ActionSkillEffectTypeCode];
				var n = docCode.codeName;
				return n;
			}            
		}
		// >> 補助属性

		//--------------------------------------------------------------
		// << IComparable
		//--------------------------------------------------------------
		public int CompareTo(object obj)
		{
			// Orders by AiTableId. obj must be a DocAiTable: null or any other type becomes null
			// through the cast, and the member access then throws NullReferenceException.
			var docAiTable = obj as DocAiTable;
			return this.AiTableId.CompareTo(docAiTable.AiTableId);
		}
		//--------------------------------------------------------------
		// >> IComparable
		//--------------------------------------------------------------


		//--------------------------------------------------------------
		// << ICoppy
		//--------------------------------------------------------------
		public object Clone()
		{
			var docAiTable = new DocAiTable();
			return DocAiTable.Copy(this, docAiTable);
		}

		/// <summary>
		/// Copies the argument into this instance, the reverse of the static Copy's
		/// source-then-destination order.
		/// </summary>
		public DocAiTable Copy(DocAiTable docAiTable)
		{
			return DocAiTable.Copy(docAiTable, this);
		}

		public static DocAiTable Copy(DocAiTable src, DocAiTable dst)
		{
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
				// Pads the id to at least four digits: 7 becomes "0007", while 12345 stays
				// "12345".
				return string.Format("{0:D4}", this.AiTableId);
			}
			return "--------";
		}
		//--------------------------------------------------------------
		// >> Objectのメソッドのオーバーライド
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << メソッド
		//--------------------------------------------------------------

		public static DocAiTable Create(int aiTableId)
		{
			// The new table is flagged New, meaning a row still to be inserted. Its effect type
			// stays at -1 until set.
			var docAiTable = new DocAiTable();

			docAiTable.DataStatusCode = DataStatusCode.New;
			docAiTable.AiTableId = aiTableId;

			return docAiTable;
		}
		//--------------------------------------------------------------
		// >> メソッド
		//--------------------------------------------------------------
	}
}
