using System;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// A checkpoint row; every setter raises the modified flag, including those run by object
	/// initializers.
	/// </summary>
	public class DocCheckPoint : DocBase, ICloneable, IComparable
	{
		/// <summary>
		/// 無効データ
		/// </summary>
		public static DocCheckPoint INVALID;

		static DocCheckPoint()
		{
			INVALID = new DocCheckPoint{CheckPointId = -1};
		}

		/// <summary>
		/// Defaults of -1 and empty strings give an unsaved checkpoint that IsValid rejects.
		/// </summary>
		private int checkPointId = -1;
		private string checkPointName = "";
		private string memo = "";

		/// <summary>
		/// Id取得
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			get { return this.CheckPointId; }
		}


		/// <summary>
		/// チェックポイントID
		/// </summary>
		public int CheckPointId
		{
			get { return checkPointId; }
			set { checkPointId = value; modified = true; }
		}
		/// <summary>
		/// チェックポイント名
		/// </summary>
		public string CheckPointName
		{
			get { return checkPointName; }
			set { checkPointName = value; modified = true; }
		}
		/// <summary>
		/// メモ
		/// </summary>
		public string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}


		/// <summary>
		/// 正当データか？
		/// </summary>
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return Validator.isValidId(CheckPointId);
			}
		}


		/// <summary>
		/// オブジェクトが等しいかを判定する
		/// </summary>
		public int CompareTo(object obj)
		{
			DocCheckPoint operand = obj as DocCheckPoint;
			// Orders by CheckPointId only; a null or non-checkpoint argument throws
			// NullReferenceException.
			return this.CheckPointId.CompareTo(operand.CheckPointId);
		}


		/// <summary>
		///  Docメンバのクローン生成
		/// </summary>
		public object Clone()
		{
			DocCheckPoint clone = new DocCheckPoint();
			return Copy(this, clone);
		}
		/// <summary>
		/// 自身へdocCheckPointをコピーする
		/// </summary>
		public DocCheckPoint Copy(DocCheckPoint docCheckPoint)
		{
			return Copy(docCheckPoint, this);
		}
		/// <summary>
		/// srcをdstにディープコピーする
		/// </summary>
		public static DocCheckPoint Copy(DocCheckPoint src, DocCheckPoint dst)
		{
			return Util.Copy(src, dst);
		}




		/// <summary>
		/// 文字列形式取得
		/// </summary>
		public override string ToString()
		{
			if(IsValid){
				return string.Format("{0:D4} : {1}", CheckPointId, CheckPointName);
			}else{
				return "--------";
			}
		}



		/// <summary>
		/// 未定義のDocCheckPointを生成
		/// </summary>
		public static DocCheckPoint Create(int checkPointId)
		{
			// The initializer calls the setters, so a new checkpoint starts as modified as well as
			// New.
			DocCheckPoint docCheckPoint = new DocCheckPoint{
				DataStatusCode = DataStatusCode.New,
				CheckPointId   = checkPointId
			};
			return docCheckPoint;
		}
	}
}
