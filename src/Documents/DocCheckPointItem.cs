/*
 * Holds one checkpoint item record: an id, an effect type code, a parameter string and a memo,
 * with every setter raising the inherited modified flag. DataCheckPointItem copies the id, the
 * effect type as an int, and Param into a new data object on each read. The nested classes are
 * plain field holders for per-effect values. Clone, Copy, CompareTo, ToString and Create follow
 * the same id-based patterns as the action skill document.
 */
using System;
using System.Xml.Serialization;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	public class DocCheckPointItem : DocBase, ICloneable, IComparable
	{
		//----------------------------------------------------------
		[XmlIgnore]
		override public int Id { get { return CheckPointItemId; } }
		[XmlIgnore]
		public DataCheckPointItem DataCheckPointItem
		{
			get
			{
				// Memo is left out of the data object, so it exists only in the document.
				DataCheckPointItem dataCheckPointItem = new DataCheckPointItem()
				{
					check_point_item_id = CheckPointItemId,
					check_point_item_effect_type = (int)CheckPointItemEffectTypeCode,
					param = Param                   
				};
				
				return dataCheckPointItem;
			}
		}


		//	----------------------------------------------------------
		static public DocCheckPointItem INVALID = new DocCheckPointItem();
		/// <summary>
		/// The default instance from the field initializer is replaced here by one with id -1,
		/// which is marked modified through the setter.
		/// </summary>
		static DocCheckPointItem()
		{
			DocCheckPointItem doc = new DocCheckPointItem() { CheckPointItemId = -1 };
			INVALID = doc;
		}

		//---------------------------------------------------------
		private int checkPointItemId = -1;
		/// <summary>
		/// Together with checkPointItemId, these start at sentinels: the effect type is cast from
		/// -1 and Param is empty.
		/// </summary>
		private CheckPointItemEffectTypeCode checkPointItemEffectTypeCode = (CheckPointItemEffectTypeCode)(-1);
		private string param = "";

		/// <summary>
		/// Setters store values without checking them and mark the record modified.
		/// </summary>
		public int CheckPointItemId { get { return this.checkPointItemId; } set { this.checkPointItemId = value; this.modified = true; } }
		public CheckPointItemEffectTypeCode CheckPointItemEffectTypeCode { get { return this.checkPointItemEffectTypeCode; } set { this.checkPointItemEffectTypeCode = value; this.modified = true; } }
		public string Param { get { return this.param; } set { this.param = value; this.modified = true; } }

		//----------------------------------------------------------
		//----------------------------------------------------------
		//----------------------------------------------------------

        public class CheckPointItemSkillGaugeRecovery
        {
            public float skillGaugeRecoveryRate;
        }

        public class CheckPointItemStaminaRecovery
        {
            public float staminaRecoveryRate;
        }

        public class CheckPointItemStar
        {
            public float speedUpRate;
            public float effectDuration;
        }

        public class CheckPointItemBomb
        {
            public float effectArea;
            public float effectDuration;
            public float staminaDownRate;
            public CheckPointItemBombEffectTargetCode effectTargetCode;
        }

        /// <summary>
        /// BombA and BombB add nothing to CheckPointItemBomb; they inherit its area, duration,
        /// stamina rate and target code, and differ only by type.
        /// </summary>
        public class CheckPointItemBombA : CheckPointItemBomb
        {
 
        }

        public class CheckPointItemBombB : CheckPointItemBomb
        {

        }

        /// <summary>
        /// RewardBox and ForceSwitch carry no fields.
        /// </summary>
        public class CheckPointItemRewardBox
        {
  
        }

        public class CheckPointItemForceSwitch
        {

		}


		//	----------------------------------------------------------
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Validator.isValidId(CheckPointItemId);
			}
		}

		[XmlIgnore]
		public string CheckPointItemEffectTypeCodeName
		{
			get
			{
				// Resolves the effect type's display name for the current tool language; the
				// current code must have an entry in the container's dictionary.
				MonsterDashCodeContainer codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
				DocCode<CheckPointItemEffectTypeCode> code = codeContainer.CheckPointItemEffectTypeCodeDictionary[this.CheckPointItemEffectTypeCode];
				string name = code.codeName;

				return name;
			}
		}

        private string memo = "";
        public string Memo { get { return this.memo; } set { this.memo = value; this.modified = true; } }

		//-------------------------------------------------------
		public int CompareTo(object obj)
		{
			DocCheckPointItem doc = obj as DocCheckPointItem;

			// Orders by id in ascending order; a null or non-item argument throws
			// NullReferenceException.
			return this.CheckPointItemId.CompareTo(doc.CheckPointItemId);
		}

		public object Clone()
		{
			DocCheckPointItem instance = new DocCheckPointItem();
			return DocCheckPointItem.Copy(this, instance);
		}

		public DocCheckPointItem Copy(DocCheckPointItem docCheckPointItem)
		{
			return DocCheckPointItem.Copy(docCheckPointItem, this);
		}

		static public DocCheckPointItem Copy(DocCheckPointItem src, DocCheckPointItem dst)
		{
			return Util.Copy(src, dst);
		}

		override public string ToString()
		{
			if (this.IsValid)
			{
				// Valid items print their id padded to four digits, e.g. 42 as 0042; other items
				// print eight dashes.
				return string.Format("{0:D4}", this.CheckPointItemId);
			}
			return "--------";
		}

		static public DocCheckPointItem Create(int checkPointItemId)
		{
			// Starts a record with status New and the given id.
			DocCheckPointItem docCheckPointItem = new DocCheckPointItem()
			{
				DataStatusCode = DataStatusCode.New,
				CheckPointItemId = checkPointItemId,
			};

			return docCheckPointItem;
		}
	}
}
