/*
 * Holds one row linking a gacha to a monster group: the group's id and name, the monster ids in
 * it, the weights used for single and ten-draw pulls, and a luck bonus flag. Setters raise the
 * inherited modified flag. The DataGachaMonsterGroup getter flattens the row into a database
 * record, turning the id list into a CSV field and the bool into 1 or 0. Rows sort by gacha id and
 * then group id, copy through Util.Copy, and Create builds one marked New.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Generic;
using Gallerex.Sdk.Serialize;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// ガチャ・モンスターグループ対応表Document
	/// </summary>
	public class DocGachaMonsterGroup : DocBase, ICloneable, IComparable 
	{
		#region 静的メンバ変数

		/// <summary>
		/// モンスターグループIDその他の値
		/// </summary>
		public const int OTHERS_MONSTER_GROUP_ID = 999;

		/// <summary>
		/// 無効なドキュメント
		/// </summary>
		public static DocGachaMonsterGroup INVALID;

		#endregion

		#region 静的コンストラクタ

		/// <summary>
		/// The final INVALID has GachaId -1, set through the property, which also flags it
		/// modified.
		/// </summary>
		static DocGachaMonsterGroup()
		{
			INVALID = new DocGachaMonsterGroup();
			INVALID = new DocGachaMonsterGroup()
			{ GachaId = -1 };
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// Id is only the gacha id, so every group row of one gacha shares the same Id. The pair
		/// GachaId and MonsterGroupId is what tells rows apart, as CompareTo and ToString use.
		/// </summary>
		[XmlIgnore]
		public override int Id
		{
			get { return GachaId; }
		}

		/// <summary>
		/// DBに登録する時に使用するデータ
		/// </summary>
		[XmlIgnore]
		public DataGachaMonsterGroup DataGachaMonsterGroup
		{
			get
			{
				// Built anew on every read. MonsterGroupName and Memo are not part of the record,
				// and the id list passes through CSVParser.restoreInt to fill monster_id_csv.
				DataGachaMonsterGroup data = new()
				{
					gacha_id = GachaId,
					monster_group_id = MonsterGroupId,
					monster_id_csv = CSVParser.restoreInt(MonsterIdList),
					single_rate = SingleRate,
					straight10_rate = Straight10Rate,
					luck_bonus = LuckBonus == true ? 1 : 0,
				};

				return data;
			}
		}

		/// <summary>
		/// ガチャ（絵枠）	
		/// </summary>
		public int GachaId
		{
			get { return gachaId; }
			set { gachaId = value; modified = true; }
		}
		int gachaId = -1;

		/// <summary>
		/// モンスターグループID	
		/// </summary>
		public int MonsterGroupId
		{
			get { return monsterGroupId; }
			set { monsterGroupId = value; modified = true; }
		}
		int monsterGroupId = -1;

		/// <summary>
		/// モンスターグループ名
		/// </summary>
		public string MonsterGroupName
		{
			get { return monsterGroupName; }
			set { monsterGroupName = value; modified = true; }
		}
		string monsterGroupName = "";

		/// <summary>
		/// モンスターID	
		/// </summary>
		public List<int> MonsterIdList
		{
			// The getter hands out the live list, so adding or removing ids in place does not
			// raise modified; only assigning a new list does.
			get { return monsterIdList; }
			set { monsterIdList = value; modified = true; }
		}
		/// <summary>
		/// Starts as an empty list rather than null, so a new row has no monster ids.
		/// </summary>
		List<int> monsterIdList = [];

		/// <summary>
		/// 単発に含める時の合計重み値	0.000-999999.999
		/// </summary>
		public float SingleRate
		{
			get { return singleRate; }
			set { singleRate = value; modified = true; }
		}
		float singleRate = 0;

		/// <summary>
		/// 10連緑含める時の合計重み値	0.000-999999.999
		/// </summary>
		public float Straight10Rate
		{
			get { return straight10Rate; }
			set { straight10Rate = value; modified = true; }
		}
		float straight10Rate = 0;

		/// <summary>
		/// 当たり枠	0=なし 1=あり
		/// </summary>
		public bool LuckBonus
		{
			get { return luckBonus; }
			set { luckBonus = value; modified = true; }
		}
		bool luckBonus = false;

		/// <summary>
		/// メモ
		/// </summary>
		public string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}
		string memo = "";

		/// <summary>
		/// 有効性チェック
		/// </summary>
		[XmlIgnore]
		public bool IsValid { get { return Validator.isValidId(GachaId); } }

		#endregion

		#region IComparable implementation

		public int CompareTo(object obj)
		{
			DocGachaMonsterGroup other = obj as DocGachaMonsterGroup;
			// Sorts by gacha first and group second: (5, 2) comes before (5, 10), and (4, 99)
			// comes before both. The argument must be a DocGachaMonsterGroup, because anything
			// else becomes null through the as cast.
			int result = GachaId.CompareTo(other.GachaId);
			if (result == 0)
			{
				result = MonsterGroupId.CompareTo(other.MonsterGroupId);
			}
			return result;
		}

		#endregion

		#region ICloneable implementation

		/// <summary>
		/// Clone
		/// </summary>
		public object Clone()
		{
			DocGachaMonsterGroup docGachaMonsterGroup = new DocGachaMonsterGroup();

			return Copy(this, docGachaMonsterGroup);
		}

		/// <summary>
		/// thisを指定のドキュメントにコピー
		/// </summary>
		/// <param name="docGachaMonsterGroup"></param>
		/// <returns></returns>
		public DocGachaMonsterGroup Copy(DocGachaMonsterGroup docGachaMonsterGroup)
		{
			// The argument is the source and this is the destination, so the given row's values
			// are copied into this one.
			return Copy(docGachaMonsterGroup, this);
		}

		/// <summary>
		/// ソースのドキュメントを指定のドキュメントにコピー
		/// </summary>
		/// <param name="src"></param>
		/// <param name="dst"></param>
		/// <returns></returns>
		public static DocGachaMonsterGroup Copy(DocGachaMonsterGroup src, DocGachaMonsterGroup dst)
		{
			return Util.Copy(src, dst);
		}
		#endregion

		#region Operator overloading

		public override string ToString()
		{
			if (IsValid)
			{
				// The gacha id is padded to four digits and the group id is printed as is: gacha 5
				// with group 12 gives 0005-12.
				return string.Format("{0:D4}-{1}", GachaId, MonsterGroupId);
			}
			else
			{
				return "--------";
			}
		}

		#endregion

		/// <summary>
		/// All three values go through their setters, so the new row is already flagged modified as
		/// well as marked New.
		/// </summary>
		public static DocGachaMonsterGroup Create(int gachaId,int monsterGroupId, string monsterGroupName)
		{
			// A new row starts with DataStatusCode New and takes the id, group and name given
			// by the caller.
			DocGachaMonsterGroup docGachaMonsterGroup = new()
			{
				DataStatusCode = DataStatusCode.New,
				GachaId = gachaId,
				MonsterGroupId = monsterGroupId,
				MonsterGroupName = monsterGroupName,
			};

			return docGachaMonsterGroup;
		}
	}
}
