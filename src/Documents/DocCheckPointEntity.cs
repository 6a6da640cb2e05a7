/*
 * Bundles one DocCheckPoint with the list of DocCheckPointPiece rows that belong to it, so they
 * can be edited, copied and tracked as one unit. Id and DataStatusCode pass through to the
 * checkpoint, while Modified and ResetModified walk the checkpoint and every piece. SetupEntity
 * builds entities from flat loaded lists by matching CheckPointId, and Create builds a new entity
 * with no pieces. The checkpoint and the list must both be set before most members are used, since
 * none of them checks for null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
	public class DocCheckPointEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// 無効データ
		/// </summary>
		public static DocCheckPointEntity INVALID;

		static DocCheckPointEntity()
		{
			// INVALID reuses the shared DocCheckPoint.INVALID instance rather than a copy, paired
			// with an empty piece list.
			DocCheckPoint invalidDocCheckPoint = DocCheckPoint.INVALID;
			List<DocCheckPointPiece> invalidDocCheckPointPieceList = CreateCheckPointPieceList(-1);
			DocCheckPointEntity invalidEntity = new DocCheckPointEntity{DocCheckPoint = invalidDocCheckPoint, DocCheckPointPieceList = invalidDocCheckPointPieceList};
			INVALID = invalidEntity;
		}

		/// <summary>
		/// Id取得
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			// Id and status go through to DocCheckPoint, which must be set first.
			get { return this.DocCheckPoint.CheckPointId; }
		}

		/// <summary>
		/// データ状態コード取得
		/// </summary>
		public override DataStatusCode DataStatusCode
		{
			get { return DocCheckPoint.DataStatusCode; }
			set { DocCheckPoint.DataStatusCode = value; }
		}


		public DocCheckPoint DocCheckPoint
		{
			get;
			set;
		}

		public List<DocCheckPointPiece> DocCheckPointPieceList
		{
			get;
			set;
		}


		/// <summary>
		/// 編集済みか
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get
			{
				// True if the entity's own flag, the checkpoint's flag or any piece's flag is set;
				// the first hit returns at once.
				if(base.Modified || DocCheckPoint.Modified){
					return true;
				}
				foreach(DocCheckPointPiece docCheckPointPiece in DocCheckPointPieceList){
					if(docCheckPointPiece.Modified){
						return true;
					}
				}
				return false;
			}
		}


		/// <summary>
		/// DocBaseText 追加
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			// Checkpoints keep no per-language text in this entity, so nothing is added and
			// callers get null.
			return null;
		}


		/// <summary>
		/// 編集済みをリセットする
		/// </summary>
		public override void ResetModified()
		{
			// Clears the same three levels that Modified checks, so Modified reads false
			// afterwards.
			modified = false;
			DocCheckPoint.ResetModified();
			foreach(DocCheckPointPiece docCheckPointPiece in DocCheckPointPieceList){
				docCheckPointPiece.ResetModified();
			}
		}


		/// <summary>
		/// オブジェクトが等しいかを判定する
		/// </summary>
		public int CompareTo(object obj)
		{
			DocCheckPointEntity operand = obj as DocCheckPointEntity;
			return this.Id.CompareTo(operand.Id);
		}


		/// <summary>
		///  Docメンバのクローン生成
		/// </summary>
		public object Clone()
		{
			DocCheckPointEntity clone = new DocCheckPointEntity();
			return Copy(this, clone);
		}
		/// <summary>
		/// 自身へdocCheckPointEntityをコピーする
		/// </summary>
		public DocCheckPointEntity Copy(DocCheckPointEntity docCheckPointEntity)
		{
			return Copy(docCheckPointEntity, this);
		}
		/// <summary>
		/// srcをdstにディープコピーする
		/// </summary>
		public static DocCheckPointEntity Copy(DocCheckPointEntity src, DocCheckPointEntity dst)
		{
			// Each piece and the checkpoint are cloned, so dst shares no objects with src. The
			// status travels inside the cloned checkpoint, because DataStatusCode delegates to it.
			List<DocCheckPointPiece> dstDocCheckPointPieceList = new List<DocCheckPointPiece>();
			foreach(DocCheckPointPiece docCheckPointPiece in src.DocCheckPointPieceList){
				dstDocCheckPointPieceList.Add(docCheckPointPiece.Clone() as DocCheckPointPiece);
			}
			dst.DocCheckPoint = src.DocCheckPoint.Clone() as DocCheckPoint;
			dst.DocCheckPointPieceList = dstDocCheckPointPieceList;
			return dst;
		}




		/// <summary>
		/// 文字列形式取得
		/// </summary>
		public override string ToString()
		{
			// Compares by reference, so only the INVALID instance itself prints dashes, and
			// another entity with id -1 still formats. Example: id 7 named Gate gives 0007:Gate.
			if(this != DocCheckPointEntity.INVALID){
				return string.Format("{0:D4}:{1}", DocCheckPoint.CheckPointId, DocCheckPoint.CheckPointName);
			}else{
				return "--------";
			}
		}




		/// <summary>
		/// 空のDocCheckPointPieceリストを生成
		/// </summary>
		private static List<DocCheckPointPiece> CreateCheckPointPieceList(int id)
		{
			// Returns a fresh list on each call, so no two entities share one.
			List<DocCheckPointPiece> docCheckPointPieceList = new List<DocCheckPointPiece>();
			return docCheckPointPieceList;
		}

		/// <summary>
		/// 未定義のDocCheckPointDataを生成
		/// </summary>
		public static DocCheckPointEntity Create(int checkPointId)
		{
			DocCheckPoint docCheckPoint = DocCheckPoint.Create(checkPointId);
			List<DocCheckPointPiece> docCheckPointPieceList = CreateCheckPointPieceList(checkPointId);
			// DataStatusCode is listed after DocCheckPoint, because its setter writes to it.
			DocCheckPointEntity docCheckPointEntity = new DocCheckPointEntity{DocCheckPoint = docCheckPoint, DataStatusCode = DataStatusCode.New, DocCheckPointPieceList = docCheckPointPieceList};
			return docCheckPointEntity;
		}


		/// <summary>
		/// チェックポイントリストの設定
		/// </summary>
		public static List<DocCheckPointEntity> SetupEntity(List<DocCheckPoint> docCheckPointList, List<DocCheckPointPiece> docCheckPointPieceList)
		{
			List<DocCheckPointEntity> docCheckPointEntityList = new List<DocCheckPointEntity>();
			// For each checkpoint, scans every piece and keeps those with the same CheckPointId.
			// Example: checkpoints 1 and 2 with pieces for 1, 1 and 3 give entity 1 two pieces and
			// entity 2 an empty list, and the piece for 3 ends up in no entity.
			foreach(var docCheckPoint in docCheckPointList){
				List<DocCheckPointPiece> filteredDocCheckPointPieceList = new List<DocCheckPointPiece>();
				foreach(var docCheckPointPiece in docCheckPointPieceList){
					if(docCheckPointPiece.CheckPointId == docCheckPoint.CheckPointId){
						filteredDocCheckPointPieceList.Add(docCheckPointPiece);
					}
				}
				// The loaded objects are used as they are, not cloned, and no status is set, so
				// each entity keeps the status already on its checkpoint.
				DocCheckPointEntity docCheckPointEntity = new DocCheckPointEntity{DocCheckPoint = docCheckPoint, DocCheckPointPieceList = filteredDocCheckPointPieceList};
				docCheckPointEntityList.Add(docCheckPointEntity);
			}
			return docCheckPointEntityList;
		}
	}
}
