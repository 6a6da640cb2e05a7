/*
 * Holds one banner's name and description in one language, keeping the banner ID and the name in
 * the base class's ID and name storage. It can be turned into a new data record, is ordered by
 * banner ID and then language, and is copied through the SDK copy helper.
 */
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>バナーテキスト</summary>
	public class DocBannerText : DocBaseText, ICloneable, IComparable
	{
		public static DocBannerText INVALID;
		/// <summary>
		/// Ends with INVALID set to banner ID -1 and a language code cast from -1.
		/// </summary>
		static DocBannerText()
		{
			INVALID = new DocBannerText();
			INVALID = new DocBannerText() { BannerId = -1, LanguageCode = (Gallerex.Sdk.Codes.LanguageCode)(-1) };
		}

		/// <summary>ユニークキー</summary>
		[XmlIgnoreAttribute]
		public override int Id { get { return BannerId; } }

		[XmlIgnoreAttribute]
		public Gallerex.MonsterDash.Data.DataBannerText DataBannerText
		{
			// Each read builds a new data record with the language as its integer code, so changes
			// made to the returned record never reach this text.
			get
			{
				var dataBannerText = new Gallerex.MonsterDash.Data.DataBannerText
				{
					banner_id = this.BannerId,
					language = (int)this.LanguageCode,
					banner_name = this.BannerName,
					description = this.Description,
				};
				return dataBannerText;
			}
		}
		/// <summary>バナーID</summary>
		public int BannerId
		{
			// The banner ID is the base class's _Id, so the base Id and BannerId always agree.
			get { return base._Id; }
			set { base._Id = value; }
		}
		/// <summary>バナー名</summary>
		public string BannerName
		{
			// Shares storage with the base Name, so setting either one changes both.
			get { return base.Name; }
			set { base.Name = value; }
		}
		[XmlIgnoreAttribute]
		public bool IsValid
		{
			get { return Data.Validator.isValidId(this.BannerId); }
		}

		public int CompareTo(object obj)
		{
			var tmp = obj as DocBannerText;
			// Banner ID decides first; two texts of banner 5 tie here and are ordered by language
			// code. obj must be a DocBannerText, or tmp is null and this throws.
			var result = this.BannerId.CompareTo(tmp.BannerId);
			if (result == 0)
			{
				result = LanguageCode.CompareTo(tmp.LanguageCode);
			}
			return result;
		}

		/// <summary>
		/// オブジェクトの複製を作成する
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public object Clone()
		{
			var newObject = new DocBannerText();
			return Copy(this, newObject);
		}

		/// <summary>
		/// オブジェクトのディープコピーを作成する
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public DocBannerText Copy(DocBannerText docBannerText)
		{
			// The argument is copied into this instance, not the other way round.
			return Copy(docBannerText, this);
		}
		/// <summary>
		/// オブジェクトのディープコピーを作成する
		/// 変更通知されるプロパティはコピーされないので注意
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public static DocBannerText Copy(DocBannerText src, DocBannerText dst)
		{
			return Sdk.Util.Util.Copy(src, dst);
		}

		public override string ToString()
		{
			// Shows dashes whenever the validator rejects the banner ID; otherwise the ID is
			// padded to four digits, so ID 7 named Sale gives "0007 : Sale".
			if (this.IsValid)
				return string.Format("{0:D4} : {1}", this.BannerId, this.BannerName);
			return "--------";
		}
		public static DocBannerText Create(int bannerId, Sdk.Codes.LanguageCode languageCode)
		{
			var docBannerText = new DocBannerText()
			{
				// バイナリに含まれるデータ、新規作成時は問答無用で「新規」、Excelから取得したデータはFlagを見て決定する
				DataStatusCode = Sdk.Codes.DataStatusCode.New,
				BannerId = bannerId,
				LanguageCode = languageCode,
			};
			return docBannerText;
		}
	}
}
