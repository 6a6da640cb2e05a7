/*
 * Holds one slot of a checkpoint: the checkpoint id, the slot number, the checkpoint item placed
 * there and a rate for each race result. Every setter marks the piece modified. It converts itself
 * into one DataCheckPointPiece row plus one DataCheckPointPieceRate row per rate, and orders by
 * checkpoint id and then by slot.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;

namespace Gallerex.MonsterDash.Documents
{

	public class DocCheckPointPiece : DocBase, ICloneable, IComparable
	{
		/// <summary>
		/// 無効データ
		/// </summary>
		public static DocCheckPointPiece INVALID;

		static DocCheckPointPiece()
		{
			INVALID = new DocCheckPointPiece{CheckPointId = -1, SlotId = -1};
		}

		private int checkPointId = -1;
		private int slotId = -1;
		private int checkPointItemId = -1;
		/// <summary>
		/// Ids start at -1 and the rate list starts empty, so a piece built without Create yields
		/// no rate rows.
		/// </summary>
		private List<ItemRate> itemRateList = new List<ItemRate>();


		/// <summary>
		/// Id取得
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			// Only the checkpoint id is returned, so every piece of one checkpoint reports the
			// same Id, and the slot is needed to tell them apart.
			get { return this.CheckPointId; }
		}


		/// <summary>
		/// テーブルデータの取得
		/// </summary>
		[XmlIgnore]
		public DataCheckPointPiece DataCheckPointPiece{
			get{
				DataCheckPointPiece datacheckPointPiece = new DataCheckPointPiece {
					check_point_id      = CheckPointId,
					slot_id             = SlotId,
					check_point_item_id = CheckPointItemId
				};
				return datacheckPointPiece;
			}
		}


		/// <summary>
		/// テーブルデータの取得
		/// </summary>
		[XmlIgnore]
		public List<DataCheckPointPieceRate> DataCheckPointPieceRateList{
			get{
				// Produces one row per ItemRate, each stamped with this piece's checkpoint and
				// slot and with the race result as its integer value. Example: a piece from Create
				// gives four rows, all with rate 0.
				List<DataCheckPointPieceRate> dataCheckPointPieceRateList = new List<DataCheckPointPieceRate>();
				this.ItemRateList.ForEach(itemRate => {
					var dataCheckPointPieceRate = new DataCheckPointPieceRate {
						check_point_id = CheckPointId,
						slot_id        = SlotId,
						race_result    = (int)itemRate.RaceResultCode,
						rate           = itemRate.Rate
					};
					dataCheckPointPieceRateList.Add(dataCheckPointPieceRate);
				});
				return dataCheckPointPieceRateList;
			}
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
		/// スロットID
		/// </summary>
		public int SlotId
		{
			get { return slotId; }
			set { slotId = value; modified = true; }
		}
		/// <summary>
		/// チェックポイントアイテムID
		/// </summary>
		public int CheckPointItemId
		{
			get { return checkPointItemId; }
			set { checkPointItemId = value; modified = true; }
		}
		/// <summary>
		/// アイテムレート
		/// </summary>
		public List<ItemRate> ItemRateList
		{
			get { return itemRateList; }
			// Replacing the list marks the piece modified, but adding to the list or changing its
			// contents does not.
			set { itemRateList = value; modified = true; }
		}
		/// <summary>
		/// Pairs one race result with its rate.
		/// </summary>
		[Serializable]
		public class ItemRate{
			/// <summary>
			/// レース結果
			/// </summary>
			public RaceResultCode RaceResultCode{get;set;}
			/// <summary>
			/// レート
			/// </summary>
			public float Rate{get;set;}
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
			DocCheckPointPiece operand = obj as DocCheckPointPiece;
			int ret;
			// Orders by checkpoint id, then by slot. Pieces with equal checkpoint and slot compare
			// as equal.
			ret = CheckPointId.CompareTo(operand.CheckPointId);
			if(ret == 0){
				ret = this.SlotId.CompareTo(operand.SlotId);
			}
			return ret;
		}


		/// <summary>
		///  Docメンバのクローン生成
		/// </summary>
		public object Clone()
		{
			DocCheckPointPiece clone = new DocCheckPointPiece();
			return Copy(this, clone);
		}
		/// <summary>
		/// 自身へdocCheckPointPieceをコピーする
		/// </summary>
		public DocCheckPointPiece Copy(DocCheckPointPiece docCheckPointPiece)
		{
			return Copy(docCheckPointPiece, this);
		}
		/// <summary>
		/// srcをdstにディープコピーする
		/// </summary>
		public static DocCheckPointPiece Copy(DocCheckPointPiece src, DocCheckPointPiece dst)
		{
			return Util.Copy(src, dst);
		}




		/// <summary>
		/// 文字列形式取得
		/// </summary>
		public override string ToString()
		{
			if(IsValid){
				// Example: checkpoint 12, slot 3 prints as 0012-003.
				return string.Format("{0:D4}-{1:D3}", CheckPointId, SlotId);
			}else{
				return "--------";
			}
		}



		/// <summary>
		/// 未定義のDocCheckPointPieceを生成
		/// </summary>
		public static DocCheckPointPiece Create(int checkPointId, int slotId)
		{
			// Starts with one zero rate for each of first to fourth place, in that order.
			List<ItemRate> itemRateList = new List<ItemRate>()
			{
				new ItemRate(){RaceResultCode = RaceResultCode.FirstFinished , Rate = 0},
				new ItemRate(){RaceResultCode = RaceResultCode.SecondFinished, Rate = 0},
				new ItemRate(){RaceResultCode = RaceResultCode.ThirdFinished , Rate = 0},
				new ItemRate(){RaceResultCode = RaceResultCode.FourthFinished, Rate = 0},
			};
			// The initializer runs the setters, so a new piece is both New and modified.
			DocCheckPointPiece docCheckPointPiece = new DocCheckPointPiece{
				DataStatusCode      = DataStatusCode.New,
				CheckPointId        = checkPointId,
				SlotId              = slotId,
				ItemRateList        = itemRateList
			};
			return docCheckPointPiece;
		}
	}
}
