/*
 * Validates a DocMonsterDash and returns one readable error line per bad record. The only check
 * run is on action skills: each one whose effect target code casts to -1 adds a message.
 */
using System;
using System.Collections.Generic;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

namespace Gallerex.MonsterDash.Documents
{
	public class DocMonsterDashDataChecker
	{
		public DocMonsterDashDataChecker()
		{
		}

		/// <summary>
		/// Returns one message per invalid record; an empty list for a valid document.
		/// </summary>
		public List<String> CheckData(DocMonsterDash docMonsterDash)
		{
			var result = new List<String>();
			result.AddRange(CheckActionSkillData(docMonsterDash));
			return result;
		}

		private List<String> CheckActionSkillData(DocMonsterDash docMonsterDash)
		{
			var docActionSkillEntityList = docMonsterDash.DocActionSkillEntityList;
			var result = new List<String>();
			docActionSkillEntityList.ForEach(docActionSkillEntity => {
				var docActionSkill = docActionSkillEntity.DocActionSkill;
				// The enum is cast to int so that -1 can be compared directly.
				if ((int)docActionSkill.ActionSkillEffectTargetCode == -1) {
					result.Add(this.MakeErrorMessage("action skill", docActionSkill.Id, "invalid"));
				}
			});
			return result;
		}

		private String MakeErrorMessage(String dataName, int id, String desc)
		{
			// For example, "action skill", id 12 and "invalid" give "[action skill : 0012]
			// invalid".
			String errorMessage = String.Format("[{0} : {1:D4}] {2}", dataName, id, desc);
			return errorMessage;
		}
	}
}
