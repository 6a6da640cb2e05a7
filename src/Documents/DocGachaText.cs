/*
 * Holds one language's name and description for a gacha, identified by GachaId and LanguageCode.
 * GachaId and GachaName are stored in the base members _Id and Name. DataGachaText converts the
 * document into a DataGachaText object that carries the language as an integer.
 */
using System;
using Gallerex.Sdk.Data;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// GachaText Document.
	/// </summary>
	public class DocGachaText :
		DocBaseText,
		ICloneable,
		IComparable
	{

		#region Public Constants

		#endregion

		#region Public Static Fields

		public static DocGachaText			INVALID;

		#endregion

		#region Constructors & Destructor

		static DocGachaText()
		{
			// The placeholder ends up with GachaId -1 and a language code cast from -1.
			INVALID = new DocGachaText();

			INVALID = new DocGachaText() {
				GachaId = -1,
				LanguageCode = (LanguageCode)(-1)
			};
		}

		public DocGachaText()
		{
		}

		#endregion

		#region Overridden Properties

		[System.Xml.Serialization.XmlIgnore]
		public override int					Id { get { return GachaId; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Get DataGachaText.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DataGachaText				DataGachaText
		{
			// Builds a new object on every read, so edits to the result do not flow back into this
			// document.
			get
			{
				DataGachaText				dataGachaText = new DataGachaText() {
					gacha_id = GachaId,
					language = (int)LanguageCode,
					gacha_name = GachaName,
					description = Description
				};

				return dataGachaText;
			}
		}

		/// <summary>
		/// Gets or sets the GachaId.
		/// </summary>
		public int							GachaId
		{
			get { return _Id; }
			set {
				_Id = value;
			}
		}

		/// <summary>
		/// Gets or sets the GachaName.
		/// </summary>
		public string						GachaName
		{
			get { return Name; }
			set {
				Name = value;
			}
		}

		/// <summary>
		/// Check Valid.
		/// </summary>
		/// <returns>true:Validation successful, and false:Validation error.</returns>
		[System.Xml.Serialization.XmlIgnore]
		public bool							IsValid						{ get { return Validator.isValidId(GachaId); } }

		#endregion

		#region IComparable Methods

		/// <summary>
		/// Orders by GachaId, then by LanguageCode. For example, id 3 comes before id 4 whatever
		/// the language, and texts with equal ids fall back to the enum order of their language.
		/// </summary>
		public int							CompareTo(object obj)
		{
			DocGachaText						docGachaText = obj as DocGachaText;
			int									result;

			result = GachaId.CompareTo(docGachaText.GachaId);
			if (result == 0) {
				result = LanguageCode.CompareTo(docGachaText.LanguageCode);
			}
			return result;
		}

		#endregion

		#region ICloneable Methods

		public object						Clone()
		{
			DocGachaText					docGachaText = new DocGachaText();

			return Copy(this, docGachaText);
		}

		public DocGachaText					Copy(DocGachaText docGachaText)
		{
			return Copy(docGachaText, this);
		}

		/// <summary>
		/// The copying is done by Util.Copy; Clone and the instance Copy only choose the source and
		/// the destination.
		/// </summary>
		public static DocGachaText			Copy(DocGachaText src, DocGachaText dst)
		{
			return Util.Copy<DocGachaText>(src, dst);
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Convert to string.
		/// </summary>
		/// <returns>String</returns>
		public override string				ToString()
		{
			// Shows the id padded to four digits and the name, e.g. id 12 named Gold gives 0012 :
			// Gold. An id that IsValid rejects shows dashes instead.
			if (IsValid) {
				return string.Format("{0:D4} : {1}", GachaId, GachaName);
			} else {
				return "--------";
			}
		}
		#endregion

		#region Public Static Methods

		/// <summary>
		/// New text starts with status New and no name or description.
		/// </summary>
		public static DocGachaText			Create(int gachaId, LanguageCode languageCode)
		{
			DocGachaText				docGachaText = new DocGachaText() {
				DataStatusCode = DataStatusCode.New,
				GachaId = gachaId,
				LanguageCode = languageCode
			};
			return docGachaText;
		}

		#endregion
	}
}
