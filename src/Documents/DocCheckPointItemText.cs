/*
 * Holds the name and description of one checkpoint item in one language, stored in the DocBaseText
 * base fields. It converts to a DataCheckPointItemText row for storage, orders by item id and then
 * by language, and is copied through Util.Copy.
 */
using System;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
	public class DocCheckPointItemText : DocBaseText, ICloneable, IComparable
	{
		/// <summary>
		/// 無効データ
		/// </summary>
		public static DocCheckPointItemText INVALID;

		static DocCheckPointItemText()
		{
			// The INVALID text uses -1 for both the item id and the language.
			INVALID = new DocCheckPointItemText{CheckPointItemId = -1, LanguageCode = (LanguageCode)(-1)};
		}

		/// <summary>
		/// Id取得
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			get { return this.CheckPointItemId; }
		}


		/// <summary>
		/// データベーステキストの取得
		/// </summary>
		[XmlIgnore]
		public DataCheckPointItemText DataCheckPointItemText {
			get{
				// Builds a new row object on every read, with the language stored as its integer
				// value. Changes to the row do not flow back into this text.
				DataCheckPointItemText dataCheckPointItemText = new DataCheckPointItemText{
					check_point_item_id   = CheckPointItemId,
					language              = (int)LanguageCode,
					check_point_item_name = CheckPointItemName,
					description           = Description
				};
				return dataCheckPointItemText;
			}
		}


		/// <summary>
		/// チェックポイントアイテムID
		/// </summary>
		public int CheckPointItemId{
			// The item id is kept in the base _Id field, so Id and CheckPointItemId always agree.
			get{return _Id;}
			set{_Id = value;}
		}
		/// <summary>
		/// チェックポイントアイテム名
		/// </summary>
		public string CheckPointItemName{
			// The name is kept in the base Name field.
			get{return Name;}
			set{Name = value;}
		}


		/// <summary>
		/// 正当データか？
		/// </summary>
		[XmlIgnore]
		public bool IsValid{
			get{
				return Validator.isValidId(CheckPointItemId);
			}
		}


		/// <summary>
		/// オブジェクトが等しいかを判定する
		/// </summary>
		public int CompareTo(object obj)
		{
			DocCheckPointItemText operand = obj as DocCheckPointItemText;
			// Orders by item id, and by language only when the ids match. For example, item 3
			// sorts before item 5 whatever their languages.
			int ret = this.CheckPointItemId.CompareTo(operand.CheckPointItemId);
			if(ret == 0){
				ret = this.LanguageCode.CompareTo(operand.LanguageCode);
			}
			return ret;
		}


		/// <summary>
		///  Docメンバのクローン生成
		/// </summary>
		public object Clone()
		{
			DocCheckPointItemText clone = new DocCheckPointItemText();
			return Copy(this, clone);
		}
		/// <summary>
		/// 自身へdocCheckPointItemTextをコピーする
		/// </summary>
		public DocCheckPointItemText Copy(DocCheckPointItemText DocCheckPointItemText)
		{
			return Copy(DocCheckPointItemText, this);
		}
		/// <summary>
		/// srcをdstにディープコピーする
		/// </summary>
		public static DocCheckPointItemText Copy(DocCheckPointItemText src, DocCheckPointItemText dst)
		{
			return Util.Copy(src, dst);
		}




		/// <summary>
		/// 文字列形式取得
		/// </summary>
		public override string ToString()
		{
			// Example: item 42 prints as 0042, a colon and its name. Ids that Validator rejects
			// print dashes.
			if(IsValid){
				return string.Format("{0:D4} : {1}", CheckPointItemId, CheckPointItemName);
			}else{
				return "--------";
			}
		}



		/// <summary>
		/// 未定義のDocCheckPointItemTextを生成
		/// </summary>
		public static DocCheckPointItemText Create(int checkPointItemId, LanguageCode languageCode)
		{
			// New texts are marked New and keep empty name and description until edited.
			DocCheckPointItemText DocCheckPointItemText = new DocCheckPointItemText{
				DataStatusCode     = DataStatusCode.New,
				CheckPointItemId   = checkPointItemId,
				LanguageCode       = languageCode,
			};
			return DocCheckPointItemText;
		}
	}
}
