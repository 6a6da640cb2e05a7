/*
 * Represents the name and description of one action skill in one language, storing the id and name
 * in members inherited from DocBaseText. DataActionSkillText flattens it into a new data object
 * with the language as an int, and records sort by skill id and then by language.
 */
using System;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	public class DocActionSkillText : DocBaseText, ICloneable, IComparable
	{
		//	----------------------------------------------------------
		static public DocActionSkillText INVALID = new DocActionSkillText();
		static DocActionSkillText()
		{
			DocActionSkillText doc = new DocActionSkillText() { ActionSkillId = -1, LanguageCode = (LanguageCode)(-1) };
			INVALID = doc;
		}

		//	----------------------------------------------------------
		[XmlIgnore]
		override public int Id { get { return ActionSkillId; } }

		[XmlIgnore]
		public DataActionSkillText DataActionSkillText
		{
			get
			{
				DataActionSkillText dataActionSkillText = new DataActionSkillText()
				{
					action_skill_id = ActionSkillId,
					language = (int)LanguageCode,
					action_skill_name = ActionSkillName,
					description = Description
				};

				return dataActionSkillText;
			}
		}

		//	----------------------------------------------------------
		public int ActionSkillId { get { return this._Id; } set { this._Id = value; } }
		public string ActionSkillName { get { return this.Name; } set { this.Name = value; } }

		//	----------------------------------------------------------
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Validator.isValidId(ActionSkillId);
			}
		}

		//-------------------------------------------------------
		public int CompareTo(object obj)
		{
			// Ties on id fall back to language order, e.g. (3, language 1) sorts before (3,
			// language 2), and both sort before (4, language 0); a null or other-type argument
			// throws.
			DocActionSkillText doc = obj as DocActionSkillText;

			int ret = ActionSkillId.CompareTo(doc.ActionSkillId);
			if (ret == 0)
			{
				ret = this.LanguageCode.CompareTo(doc.LanguageCode);
			}

			return ret;
		}

		public object Clone()
		{
			DocActionSkillText instance = new DocActionSkillText();
			return DocActionSkillText.Copy(this, instance);
		}

		public DocActionSkillText Copy(DocActionSkillText DocActionSkillText)
		{
			// The parameter shares the type's name, yet this call still resolves to the static
			// two-argument Copy, which copies the argument into this instance.
			return DocActionSkillText.Copy(DocActionSkillText, this);
		}

		static public DocActionSkillText Copy(DocActionSkillText src, DocActionSkillText dst)
		{
			return Util.Copy(src, dst);
		}

		override public string ToString()
		{
			if (this.IsValid)
			{
				return string.Format("{0:D4} : {1}", this.ActionSkillId, this.ActionSkillName);
			}
			return "--------";
		}

		static public DocActionSkillText Create(int ActionSkillId, LanguageCode languageCode)
		{
			// Inside the initializer, the left-hand ActionSkillId is the property and the
			// right-hand one is the parameter.
			DocActionSkillText docActionSkillText = new DocActionSkillText()
			{
				DataStatusCode = DataStatusCode.New,
				ActionSkillId = ActionSkillId,
				LanguageCode = languageCode,
			};

			return docActionSkillText;
		}
	}
}
