/*
 * Holds one entry rule's text for one language, mapping the rule id and name onto the base class's
 * id and name fields. Create makes a blank New text for an id and a language, DataEntryRuleText
 * exports it as a data row, and comparison orders by rule id and then by language.
 */
namespace Gallerex.MonsterDash.Documents {
	using Gallerex.MonsterDash.Data;
	using Gallerex.Sdk.Codes;
	using Gallerex.Sdk.Util;
	using Gallerex.Sdk.Documents;
	using System;
	using System.Xml.Serialization;


	/// <summary>
	/// jErXOp
	/// <br/>escape_ex e[uőOɏWJĂ
	/// </summary>
	public class DocEntryRuleText : DocBaseText, ICloneable, IComparable {
		public static DocEntryRuleText INVALID;
		static DocEntryRuleText() {
			INVALID = new DocEntryRuleText();
			// The sentinel pairs id -1 with a language value cast from -1.
			INVALID = new DocEntryRuleText() {EntryRuleId = -1, LanguageCode = (LanguageCode)(-1)};
		}

		#region Property
		/// <summary>
		/// 𖄂ߌȂ-1<br/>
		/// DataEntryRuleText.idɂ́ADataEntryRuleText.entry_rule_nameĂB
		/// </summary>
		[XmlIgnore]
		override public int Id {
			get { return EntryRuleId; }
		}


		/// <summary>
		/// Builds a new row each time; the language goes out as its integer value and Description
		/// is read from the base class.
		/// </summary>
		[XmlIgnore]
		public DataEntryRuleText DataEntryRuleText {
			get {
				DataEntryRuleText dataEntryRuleText = new DataEntryRuleText() {
					entry_rule_id = EntryRuleId,
					language = (int)LanguageCode,
					entry_rule_name = EntryRuleName,
					description = Description
				};
				return dataEntryRuleText;
			}
		}

		/// <summary>
		/// jE@OED
		/// </summary>
		public int EntryRuleId
		{
			// Backed by the inherited _Id, so EntryRuleId and Id never differ.
			get { return _Id; }
			set { _Id = value; }
		}

		/// <summary>
		/// jEXN
		/// </summary>
		public string EntryRuleName
		{
			get { return Name; }
			set { Name = value; }
		}

		/// <summary>
		/// ό͂ꂽl萳ȒlǂBVALID_INTn
		/// </summary>
		[XmlIgnore]
		public bool IsValid {
			get {
				return Validator.isValidId(EntryRuleId);
			}
		}
		#endregion

		#region IComparable
		public int CompareTo(object obj) {
			DocEntryRuleText comp = obj as DocEntryRuleText;
			int comparison = EntryRuleId.CompareTo(comp.EntryRuleId);
			// Equal ids fall back to language order, so (2, language 0) sorts before (2, language
			// 1), and both sort before (3, language 0).
			if (comparison == 0) {
				comparison = LanguageCode.CompareTo(comp.LanguageCode);
			}
			return comparison;
		}
		#endregion

		#region ICloneable
		public Object Clone() {
			DocEntryRuleText DocEntryRuleText = new DocEntryRuleText();
			return Copy(this, DocEntryRuleText);
		}

		/// <summary>
		/// jЂ̃CX^XɕϐlRs[B
		/// </summary>
		public DocEntryRuleText Copy(DocEntryRuleText DocEntryRuleText) {
			// The argument is the source; this instance receives the values.
			return Copy(DocEntryRuleText, this);
		}
		/// <summary>
		/// моCX^Xɕ(`klXɂRs[)
		/// </summary>
		public static DocEntryRuleText Copy(DocEntryRuleText src, DocEntryRuleText dst) {
			return Util.Copy(src, dst);
		}

		#endregion


		#region Object
		public override string ToString() {
			if (IsValid) {
				// Valid id 3 named Open prints as 0003 : Open.
				return string.Format("{0:D4} : {1}", EntryRuleId, EntryRuleName);
			} else {
				return "--------";
			}
		}
		#endregion


		/// <summary>
		/// VKo[I^ɃCX^Xo^B<br/>
		/// entry_rule_name, descriptionNAɂȂB
		/// </summary>
		public static DocEntryRuleText Create(int entryRuleId, LanguageCode languageCode) {
			// The name and description stay unset until they are edited.
			var docEntryRuleText = new DocEntryRuleText() {
				DataStatusCode = DataStatusCode.New,
				EntryRuleId = entryRuleId,
				LanguageCode = languageCode
			};
			return docEntryRuleText;
		}
	}

}
