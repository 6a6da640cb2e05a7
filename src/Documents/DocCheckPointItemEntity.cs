/*
 * Bundles one DocCheckPointItem with its per-language DocCheckPointItemText entries, keyed by
 * LanguageCode. Id and DataStatusCode pass through to the item, and Modified and ResetModified
 * cover the item and every text. Names are looked up for the current ToolDataContainer language or
 * for a given one. AddNewText seeds a new language by cloning an existing text. SetupEntity joins
 * loaded items with texts gathered from DocMonsterDashText objects, and Create builds a new item
 * with one empty text per requested language.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
	public class DocCheckPointItemEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// 無効データ
		/// </summary>
		public static DocCheckPointItemEntity INVALID;

		static DocCheckPointItemEntity()
		{
			DocCheckPointItem invalidDocCheckPointItem = DocCheckPointItem.INVALID;
			// The INVALID texts exist only for the tool language that is current when the class is
			// first used.
			Dictionary<LanguageCode, DocCheckPointItemText> invalidTextDictionary = CreateCheckPointItemTextDictionary(-1);
			DocCheckPointItemEntity invalidEntity = new DocCheckPointItemEntity{DocCheckPointItem = invalidDocCheckPointItem, DocCheckPointItemTextDictionary = invalidTextDictionary};
			INVALID = invalidEntity;
		}

		/// <summary>
		/// Id取得
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			get { return DocCheckPointItem.CheckPointItemId; }
		}

		/// <summary>
		/// データ状態コード取得
		/// </summary>
		public override DataStatusCode DataStatusCode
		{
			get { return DocCheckPointItem.DataStatusCode; }
			set{DocCheckPointItem.DataStatusCode = value;}
		}


		/// <summary>
		/// DocCheckPointItem
		/// </summary>
		[XmlIgnore]
		public DocCheckPointItem DocCheckPointItem
		{
			get;
			set;
		}

		/// <summary>
		/// DocCheckPointItemText の Dictionary
		/// </summary>
		[XmlIgnore]
		public Dictionary<LanguageCode, DocCheckPointItemText> DocCheckPointItemTextDictionary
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
				// True if the entity, the item or any language's text has been edited; it stops at
				// the first hit.
				if(base.Modified || DocCheckPointItem.Modified){
					return true;
				}
				foreach(KeyValuePair<LanguageCode, DocCheckPointItemText> pair in DocCheckPointItemTextDictionary){
					if(pair.Value.Modified){
						return true;
					}
				}
				return false;
			}
		}


		/// <summary>
		/// チェックポイントアイテム名
		/// </summary>
		public string CheckPointItemName{
			get
			{
				// Throws KeyNotFoundException if the entity has no text for the current tool
				// language.
				DocCheckPointItemText docCheckPointItemText = DocCheckPointItemTextDictionary[ToolDataContainer.LanguageCode];
				string name = docCheckPointItemText.CheckPointItemName;
				return name;
			}
		}


		/// <summary>
		/// DocBaseText 追加
		/// </summary>
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
		{
			// The source language must already be present. The clone keeps the same item id, name
			// and description and is only relabelled. The indexer replaces any text already stored
			// for the target language.
			DocCheckPointItemText srcDocCheckPointItemText = this.DocCheckPointItemTextDictionary[srcLanguageCode];
			DocCheckPointItemText newDocCheckPointItemText = srcDocCheckPointItemText.Clone() as DocCheckPointItemText;
			newDocCheckPointItemText.LanguageCode = languageCode;
			DocCheckPointItemTextDictionary[languageCode] = newDocCheckPointItemText;
			return newDocCheckPointItemText;
		}


		/// <summary>
		/// 編集済みをリセットする
		/// </summary>
		public override void ResetModified()
		{
			modified = false;
			DocCheckPointItem.ResetModified();
			// Resets each part that Modified reads, so Modified returns false afterwards.
			foreach(KeyValuePair<LanguageCode, DocCheckPointItemText> pair in DocCheckPointItemTextDictionary){
				pair.Value.ResetModified();
			}
		}


		/// <summary>
		/// オブジェクトが等しいかを判定する
		/// </summary>
		public int CompareTo(object obj)
		{
			DocCheckPointItemEntity operand = obj as DocCheckPointItemEntity;
			return this.Id.CompareTo(operand.Id);
		}


		/// <summary>
		///  Docメンバのクローン生成
		/// </summary>
		public object Clone()
		{
			DocCheckPointItemEntity clone = new DocCheckPointItemEntity();
			return Copy(this, clone);
		}
		/// <summary>
		/// 自身へdocCheckPointItemEntityをコピーする
		/// </summary>
		public DocCheckPointItemEntity Copy(DocCheckPointItemEntity docCheckPointItemEntity)
		{
			return Copy(docCheckPointItemEntity, this);
		}
		/// <summary>
		/// srcをdstにディープコピーする
		/// </summary>
		public static DocCheckPointItemEntity Copy(DocCheckPointItemEntity src, DocCheckPointItemEntity dst)
		{
			// Keys are kept and each text is cloned, so later edits to dst never reach src's
			// texts.
			Dictionary<LanguageCode, DocCheckPointItemText> dstDocCheckPointItemTextDictionary = new Dictionary<LanguageCode, DocCheckPointItemText>();
			foreach(var srcPair in src.DocCheckPointItemTextDictionary){
				var srcKey   = srcPair.Key;
				var srcValue = srcPair.Value;
				var dstValue = srcValue.Clone() as DocCheckPointItemText;
				dstDocCheckPointItemTextDictionary.Add(srcKey, dstValue);
			}
			// Cloning the item also carries over the status, since DataStatusCode is stored on it.
			dst.DocCheckPointItem = src.DocCheckPointItem.Clone() as DocCheckPointItem;
			dst.DocCheckPointItemTextDictionary = dstDocCheckPointItemTextDictionary;
			return dst;
		}




		/// <summary>
		/// 文字列形式取得
		/// </summary>
		public override string ToString()
		{
			if(this != DocCheckPointItemEntity.INVALID){
				// Compares by reference against INVALID. The name lookup throws if the current
				// tool language has no text.
				return string.Format("{0:D4}:{1}", DocCheckPointItem.CheckPointItemId, DocCheckPointItemTextDictionary[ToolDataContainer.LanguageCode].CheckPointItemName);
			}else{
				return "--------";
			}
		}


		/// <summary>
		/// 未定義のDocCheckPointItemTextを生成
		/// </summary>
		private static Dictionary<LanguageCode, DocCheckPointItemText> CreateCheckPointItemTextDictionary(int checkPointItemId)
		{
			return CreateCheckPointItemTextDictionary(checkPointItemId, new List<LanguageCode>{ToolDataContainer.LanguageCode});
		}
		private static Dictionary<LanguageCode, DocCheckPointItemText> CreateCheckPointItemTextDictionary(int checkPointItemId, List<LanguageCode> languageCodeList)
		{
			Dictionary<LanguageCode, DocCheckPointItemText> dictionary = new Dictionary<LanguageCode, DocCheckPointItemText>();
			// Creates one new text per language. An empty list gives an empty dictionary, and a
			// repeated language makes Dictionary.Add throw ArgumentException.
			foreach(LanguageCode languageCode in languageCodeList){
				DocCheckPointItemText docCheckPointItemText = DocCheckPointItemText.Create(checkPointItemId, languageCode);
				dictionary.Add(languageCode, docCheckPointItemText);
			}
			return dictionary;
		}

		/// <summary>
		/// 未定義のDocCheckPointItemDataを生成
		/// </summary>
		public static DocCheckPointItemEntity Create(int checkPointItemId, List<LanguageCode> languageCodeList)
		{
			DocCheckPointItem docCheckPointItem = DocCheckPointItem.Create(checkPointItemId);
			Dictionary<LanguageCode, DocCheckPointItemText> docCheckPointItemTextDictionary = CreateCheckPointItemTextDictionary(checkPointItemId, languageCodeList);
			// DocCheckPointItem is set before DataStatusCode in the initializer because the status
			// setter writes through to it.
			DocCheckPointItemEntity docCheckPointItemEntity = new DocCheckPointItemEntity{DocCheckPointItem = docCheckPointItem, DataStatusCode = DataStatusCode.New, DocCheckPointItemTextDictionary = docCheckPointItemTextDictionary};
			return docCheckPointItemEntity;
		}


		/// <summary>
		/// チェックポイントアイテムリストの設定
		/// </summary>
		public static List<DocCheckPointItemEntity> SetupEntity(List<DocCheckPointItem> docCheckPointItemList, Dictionary<LanguageCode, DocMonsterDashText> docMonsterDashTextDictionary)
		{
			List<DocCheckPointItemEntity> docCheckPointItemEntityList = new List<DocCheckPointItemEntity>();
			foreach(var docCheckPointItem in docCheckPointItemList){
				Dictionary<LanguageCode, DocCheckPointItemText> docCheckPointItemTextDictionary = new Dictionary<LanguageCode, DocCheckPointItemText>();
				var checkPointItemId = docCheckPointItem.CheckPointItemId;
				// Every DocMonsterDashText is searched, and each matching text is keyed by its own
				// LanguageCode rather than by the outer dictionary's key. Two matching texts with
				// the same language make Add throw. An item with no texts gets an empty
				// dictionary, and reading its name later throws.
				foreach(var pair1 in docMonsterDashTextDictionary) {
					var docMonsterDashText = pair1.Value;
					foreach(var docCheckPointItemText in docMonsterDashText.DocCheckPointItemTextList){
						if(docCheckPointItemText.CheckPointItemId == checkPointItemId){
							docCheckPointItemTextDictionary.Add(docCheckPointItemText.LanguageCode, docCheckPointItemText);
						}
					}
				}
				// The loaded item and text objects are shared, not cloned.
				var docCheckPointItemEntity = new DocCheckPointItemEntity{DocCheckPointItem = docCheckPointItem, DocCheckPointItemTextDictionary = docCheckPointItemTextDictionary};
				docCheckPointItemEntityList.Add(docCheckPointItemEntity);
			}
			return docCheckPointItemEntityList;
		}
	}
}
