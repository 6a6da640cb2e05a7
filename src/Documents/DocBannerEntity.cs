/*
 * Bundles one banner record with its texts keyed by language, so the pair can be edited, compared
 * and copied as one unit identified by the banner ID. The ID and the data status are read from the
 * banner record, Modified combines the entity's own flag with the banner's and every text's, and
 * ResetModified clears all three levels. Create builds a new entity for a list of languages,
 * SetupEntity joins loaded banners with texts gathered from each language's text container, and
 * Clone and Copy duplicate the banner and each text through their own Clone methods.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	public class DocBannerEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>無効なデータ</summary>
		public static DocBannerEntity INVALID;
		/// <summary>
		/// The INVALID sentinel pairs the banner's own INVALID record with a single text, created
		/// with ID -1, for the tool language current when the class is first used.
		/// </summary>
		static DocBannerEntity()
		{
			var docBanner = DocBanner.INVALID;
			var dict = CreateBannerTextDictionary(-1);
			INVALID = new DocBannerEntity()
			{
				DocBanner = docBanner,
				DocBannerTextDictionary = dict,
			};
		}
		/// <summary>
		/// ユニークIDの取得
		/// </summary>
		[XmlIgnoreAttribute]
		public override int Id { get { return DocBanner.BannerId; } }
		/// <summary>
		/// データの状態
		/// </summary>
		public override Sdk.Codes.DataStatusCode DataStatusCode
		{
			// Status lives only in the banner record, so DocBanner must be set before this setter
			// runs or it dereferences null.
			get { return DocBanner.DataStatusCode; }
			set { DocBanner.DataStatusCode = value; }
		}

		[XmlIgnoreAttribute]
		public DocBanner DocBanner { get; set; }

		[XmlIgnoreAttribute]
		public Dictionary<Sdk.Codes.LanguageCode, DocBannerText> DocBannerTextDictionary { get; set; }

		/// <summary>
		/// 変更されているか
		/// </summary>
		[XmlIgnoreAttribute]
		public bool Modified
		{
			get
			{
				// Checks run cheapest first and return on the first modified part, so texts are
				// scanned only when the entity and the banner are both unchanged.
				if (base.Modified || this.DocBanner.Modified)
					return true;
				foreach (var i in DocBannerTextDictionary)
				{
					if (i.Value.Modified)
						return true;
				}
				return false;
			}
		}

		public string BannerName
		{
			get
			{
				// Reads the text for the tool's current language, which throws if the entity has
				// no text in that language.
				var docBannerText = DocBannerTextDictionary[Sdk.ToolDataContainer.LanguageCode];
				var BannerName = docBannerText.BannerName;
				return BannerName;
			}
		}

		/// <summary>
		/// 新規のテキストの追加
		/// </summary>
		/// <param name="srcLanguageCode">テキストをコピーする</param>
		/// <param name="languageCode">追加する言語code</param>
		/// <returns></returns>
		public override DocBaseText AddNewText(Sdk.Codes.LanguageCode srcLanguageCode, Sdk.Codes.LanguageCode languageCode)
		{
			// The source language must already be present, or this lookup throws.
			var srcObject = DocBannerTextDictionary[srcLanguageCode];
			var newObject = srcObject.Clone() as DocBannerText;
			newObject.LanguageCode = languageCode;
			// Indexer assignment replaces an existing text for the target language instead of
			// throwing, so adding a language twice leaves the copy made last.
			DocBannerTextDictionary[languageCode] = newObject;
			return newObject;
		}

		public override void ResetModified()
		{
			// All three levels are cleared so that Modified reads false afterwards until something
			// changes again.
			base.modified = false;
			this.DocBanner.ResetModified();
			foreach (var i in DocBannerTextDictionary)
			{
				i.Value.ResetModified();
			}
		}

		public int CompareTo(object obj)
		{
			// obj must be a DocBannerEntity; any other type makes tmp null and the Id access
			// throws NullReferenceException.
			var tmp = obj as DocBannerEntity;
			return this.Id.CompareTo(tmp.Id);
		}

		/// <summary>
		/// オブジェクトの複製を作成する
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public object Clone()
		{
			// A fresh entity is filled by the static Copy, so the clone shares no banner or text
			// object with this one.
			var newObject = new DocBannerEntity();
			return Copy(this, newObject);
		}

		/// <summary>
		/// オブジェクトのディープコピーを作成する
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public DocBannerEntity Copy(DocBannerEntity docBannerEntity)
		{
			// The argument is the source: its banner and texts overwrite this instance's, and this
			// instance is returned.
			return Copy(docBannerEntity, this);
		}

		/// <summary>
		/// オブジェクトのディープコピーを作成する
		/// 変更通知されるプロパティはコピーされないので注意
		/// </summary>
		/// <returns>新規に作成されたオブジェクト</returns>
		public static DocBannerEntity Copy(DocBannerEntity src, DocBannerEntity dst)
		{
			// Each text is cloned into a new dictionary, so edits to the copy's texts leave the
			// source's untouched.
			Dictionary<Sdk.Codes.LanguageCode, DocBannerText> dict = new Dictionary<Sdk.Codes.LanguageCode, DocBannerText>();
			foreach (var i in src.DocBannerTextDictionary)
			{
				var id = i.Key;
				var DocBannerText = i.Value;
				dict.Add(id, DocBannerText.Clone() as DocBannerText);
			}
			// Only the banner and the texts are assigned; state held in the base class of dst,
			// such as its modified flag, keeps its old value.
			dst.DocBanner = src.DocBanner.Clone() as DocBanner;
			dst.DocBannerTextDictionary = dict;
			return dst;
		}

		public override string ToString()
		{
			// Every entity other than INVALID shows the ID padded to at least four digits, then
			// the name; ID 12 named Sky gives "0012:Sky", and ID 12345 gives "12345:Sky".
			if (this != INVALID)
				return string.Format("{0:D4}:{1}", this.DocBanner.BannerId, this.DocBannerTextDictionary[Sdk.ToolDataContainer.LanguageCode].BannerName);
			return "--------";
		}

		private static Dictionary<Sdk.Codes.LanguageCode, DocBannerText> CreateBannerTextDictionary(int bannerId)
		{
			// A one-element list holding the tool's current language, so the INVALID entity gets
			// exactly one text.
			var languageCodeList = new List<Sdk.Codes.LanguageCode> { Sdk.ToolDataContainer.LanguageCode, };
			return CreateBannerTextDictionary(bannerId,languageCodeList);
		}
		private static Dictionary<Sdk.Codes.LanguageCode, DocBannerText> CreateBannerTextDictionary(int bannerId,List<Sdk.Codes.LanguageCode> languageCodeList)
		{
			var dict = new Dictionary<Sdk.Codes.LanguageCode, DocBannerText>();
			foreach (var i in languageCodeList)
			{
				var value = DocBannerText.Create(bannerId, i);
				// Add throws ArgumentException if languageCodeList names the same language twice.
				dict.Add(i, value);
			}
			return dict;
		}
		public static DocBannerEntity Create(int bannerId, List<Sdk.Codes.LanguageCode> languageCodeList)
		{
			var docBanner = DocBanner.Create(bannerId);
			var docBannerTextDictionary = CreateBannerTextDictionary(bannerId, languageCodeList);
			// Initializers assign in written order; DocBanner comes before DataStatusCode because
			// that setter writes into the banner.
			DocBannerEntity item = new DocBannerEntity()
			{
				DocBanner = docBanner,
				DataStatusCode = Sdk.Codes.DataStatusCode.New,
				DocBannerTextDictionary = docBannerTextDictionary,
			};
			return item;
		}

		public static List<DocBannerEntity> SetupEntity(List<DocBanner> docBannerList,Dictionary<Sdk.Codes.LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			var retList = new List<DocBannerEntity>();
			foreach (var i in docBannerList)
			{
				// Texts are gathered for each banner by scanning every language container, so the
				// work grows with banners times all texts.
				var dict = new Dictionary<Sdk.Codes.LanguageCode, DocBannerText>();
				var BannerId = i.BannerId;
				foreach (var j in docMonsterDashTextDictionary)
				{
					var docMonsterDashText = j.Value;
					foreach (var k in docMonsterDashText.DocBannerTextList)
					{
						if (k.BannerId == BannerId)
						{
							// Keyed by the text's own LanguageCode, not the container's key; two
							// matching texts with the same language make Add throw.
							dict.Add(k.LanguageCode, k);
						}
					}
				}
				// A banner with no matching text gets an empty dictionary, and BannerName or
				// ToString would then throw. DataStatusCode is not set here and keeps the banner's
				// loaded value.
				var docBannerEntity = new DocBannerEntity()
				{
					DocBanner = i,
					DocBannerTextDictionary = dict,
				};
				retList.Add(docBannerEntity);
			}
			return retList;
		}
	}
}
