/*
 * Bundles one action skill document with its texts keyed by language, so the record and its names
 * and descriptions can be handled as a single unit. Id and DataStatusCode are forwarded to the
 * inner DocActionSkill, which therefore has to be assigned before either one is read or set.
 * Modified and ResetModified cover the entity, the skill and every text together. Create builds a
 * new skill plus blank texts for the chosen languages, while SetupEntity joins loaded skills with
 * texts drawn from per-language text lists by matching ids.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	public class DocActionSkillEntity : DocBaseEntity, ICloneable, IComparable
	{
		//	----------------------------------------------------------
		static public DocActionSkillEntity INVALID;
		static DocActionSkillEntity()
		{
			// INVALID reuses the DocActionSkill.INVALID instance itself and adds one text with id
			// -1, for the tool language that is current when this class is first used.
			DocActionSkill actionSkill = DocActionSkill.INVALID;

			Dictionary<LanguageCode, DocActionSkillText> docActionSkillTextDictionary = CreateActionSkillTextDictionary(-1);

			DocActionSkillEntity doc = new DocActionSkillEntity()
			{
				DocActionSkill = actionSkill,
				DocActionSkillTextDictionary = docActionSkillTextDictionary,
			};

			INVALID = doc;
		}

		//-----------------------------------------------------------
		[XmlIgnore]
		public DocActionSkill DocActionSkill { get; set; }

		[XmlIgnore]
		public Dictionary<LanguageCode, DocActionSkillText> DocActionSkillTextDictionary { get; set; }

		[XmlIgnore]
		override public int Id { get { return this.DocActionSkill.ActionSkillId; } }
		/// <summary>
		/// Reading or writing the status goes straight to DocActionSkill, so the skill must be set
		/// first or this throws NullReferenceException.
		/// </summary>
		override public DataStatusCode DataStatusCode { get { return this.DocActionSkill.DataStatusCode; } set { this.DocActionSkill.DataStatusCode = value; } }

		[XmlIgnore]
		public bool Modified
		{
			get
			{
				// Checks the entity's own flag, then the skill, then each text, and returns true
				// on the first hit; with an empty text dictionary only the first two checks apply.
				if (base.Modified || this.DocActionSkill.Modified)
				{
					return true;
				}

				foreach (KeyValuePair<LanguageCode, DocActionSkillText> pair in this.DocActionSkillTextDictionary)
				{
					if (pair.Value.Modified == true)
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Both read the text for the current tool language; an entity without that language throws
		/// KeyNotFoundException.
		/// </summary>
		public string ActionSkillName { get { return this.DocActionSkillTextDictionary[ToolDataContainer.LanguageCode].ActionSkillName; } }
		public string Desc { get { return this.DocActionSkillTextDictionary[ToolDataContainer.LanguageCode].Description; } }

		override public DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			// Clones the source-language text, relabels it with the target language and stores it
			// through the indexer, so an existing entry for languageCode is replaced rather than
			// rejected; a missing srcLanguageCode throws KeyNotFoundException.
			DocActionSkillText docActionSkillText = this.DocActionSkillTextDictionary[srcLanguageCode];
			DocActionSkillText v = (DocActionSkillText)docActionSkillText.Clone();
			v.LanguageCode = languageCode;
			this.DocActionSkillTextDictionary[languageCode] = v;

			return v;
		}

		public override void ResetModified()
		{
			this.modified = false;

			this.DocActionSkill.ResetModified();

			foreach (KeyValuePair<LanguageCode, DocActionSkillText> pair in this.DocActionSkillTextDictionary)
			{
				pair.Value.ResetModified();
			}
		}

		//-------------------------------------------------------
		public int CompareTo(object obj)
		{
			DocActionSkillEntity doc = obj as DocActionSkillEntity;

			// Orders by the inner skill's id; a null or non-entity argument makes doc null, and
			// the call throws.
			return this.Id.CompareTo(doc.Id);
		}

		public object Clone()
		{
			DocActionSkillEntity instance = new DocActionSkillEntity();
			return DocActionSkillEntity.Copy(this, instance);
		}

		public DocActionSkillEntity Copy(DocActionSkillEntity docActionSkillEntity)
		{
			return DocActionSkillEntity.Copy(docActionSkillEntity, this);
		}

		static public DocActionSkillEntity Copy(DocActionSkillEntity src, DocActionSkillEntity dst)
		{
			// dst receives a new dictionary filled with cloned texts and a cloned skill, so adding
			// or removing languages on dst leaves src's dictionary unchanged; the entity-level
			// base fields of dst are not touched.
			Dictionary<LanguageCode, DocActionSkillText> docActionSkillTextDictionary = new Dictionary<LanguageCode, DocActionSkillText>();
			foreach (KeyValuePair<LanguageCode, DocActionSkillText> pair in src.DocActionSkillTextDictionary)
			{
				LanguageCode languageCode = pair.Key;
				DocActionSkillText docActionSkillText = pair.Value;
				docActionSkillTextDictionary.Add(languageCode, (DocActionSkillText)docActionSkillText.Clone()); // throws error when ActionSkillText is null
			}

			dst.DocActionSkill = (DocActionSkill)src.DocActionSkill.Clone();
			dst.DocActionSkillTextDictionary = docActionSkillTextDictionary;
			return dst;
		}

		override public string ToString()
		{
			// Compares by reference, so only the INVALID instance itself prints dashes; any other
			// entity is formatted, even one with id -1, e.g. id 7 named Boost gives 0007:Boost.
			if (this != INVALID)
			{
				return string.Format("{0:D4}:{1}", this.DocActionSkill.ActionSkillId, this.DocActionSkillTextDictionary[ToolDataContainer.LanguageCode].ActionSkillName);
			}
			return "--------";
		}

		//-----------------------------------------------------------
		static private Dictionary<LanguageCode, DocActionSkillText> CreateActionSkillTextDictionary(int actionSkillId)
		{
			// This overload makes texts for the current tool language only.
			var languageCodeList = new List<LanguageCode>
			{
				ToolDataContainer.LanguageCode,
			};

			return CreateActionSkillTextDictionary(actionSkillId, languageCodeList);
		}

		static private Dictionary<LanguageCode, DocActionSkillText> CreateActionSkillTextDictionary(int actionSkillId, List<LanguageCode> languageCodeList)
		{
			var docActionSkillTextDictionary = new Dictionary<LanguageCode, DocActionSkillText>();

			// Creates one text per listed language; a language listed twice makes Dictionary.Add
			// throw ArgumentException, and an empty list gives an empty dictionary.
			foreach (LanguageCode languageCode in languageCodeList)
			{
				var docActionSkillText = DocActionSkillText.Create(actionSkillId, languageCode);
				docActionSkillTextDictionary.Add(languageCode, docActionSkillText);
			}

			return docActionSkillTextDictionary;
		}
		
		/// <summary>
		/// The id is used for both the skill and its texts.
		/// </summary>
		static public DocActionSkillEntity Create(int actionSkillId, List<LanguageCode> languageCodeList)
		{
			DocActionSkill actionSkill = DocActionSkill.Create(actionSkillId);
			Dictionary<LanguageCode, DocActionSkillText> docActionSkillTextDictionary = CreateActionSkillTextDictionary(actionSkillId, languageCodeList);

			// DocActionSkill is assigned before DataStatusCode in this initializer because the
			// status setter forwards to it; DocActionSkill.Create has already set the skill to
			// New.
			DocActionSkillEntity doc = new DocActionSkillEntity()
			{
				DocActionSkill = actionSkill,
				DataStatusCode = DataStatusCode.New,
				DocActionSkillTextDictionary = docActionSkillTextDictionary,
			};

			return doc;
		}

		static public List<DocActionSkillEntity> SetupEntity(List<DocActionSkill> docActionSkillList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			// For each skill, scans every text list in every language and keeps the texts whose
			// ActionSkillId matches, keyed by each text's own LanguageCode rather than by the
			// outer dictionary key.
			List<DocActionSkillEntity> docActionSkillEntityList = new List<DocActionSkillEntity>();

			foreach (DocActionSkill docActionSkill in docActionSkillList)
			{
				Dictionary<LanguageCode, DocActionSkillText> docActionSkillTextDictionary = new Dictionary<LanguageCode, DocActionSkillText>();

				int actionSkillId = docActionSkill.ActionSkillId;

				foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
				{
					DocMonsterDashText docMonsterDashText = pair.Value;
					foreach (DocActionSkillText docActionSkillText in docMonsterDashText.DocActionSkillTextList)
					{
						if (docActionSkillText.ActionSkillId == actionSkillId)
						{
							// Two matching texts with the same language make Add throw
							// ArgumentException; a skill with no matching text gets an empty
							// dictionary, and reading its ActionSkillName would then throw.
							docActionSkillTextDictionary.Add(docActionSkillText.LanguageCode, docActionSkillText);
						}
					}
				}

				// The skill and text objects are used as passed in, not cloned, so edits made
				// through the entity change the same objects held by the input lists.
				DocActionSkillEntity docActionSkillEntity = new DocActionSkillEntity()
				{
					DocActionSkill = docActionSkill,
					DocActionSkillTextDictionary = docActionSkillTextDictionary,
				};

				docActionSkillEntityList.Add(docActionSkillEntity);
			}

			return docActionSkillEntityList;
		}
	}
}
