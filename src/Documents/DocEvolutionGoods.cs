/*
 * Holds the editable core of one evolution material record: its id and a free-text memo, with each
 * property setter marking the record modified. Clone and Copy hand field copying to
 * Gallerex.Sdk.Util.Util.Copy. CompareTo orders records by id, and ToString prints the id padded
 * to four digits, or dashes when Validator rejects it.
 */
using System;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	#region DocEvolutionGoods

	// 進化素材
	public class DocEvolutionGoods : Gallerex.Sdk.Documents.DocBase, ICloneable, IComparable
	{
		public static DocEvolutionGoods  INVALID;

		static DocEvolutionGoods()
		{
			INVALID = new DocEvolutionGoods();

			DocEvolutionGoods instance = new DocEvolutionGoods()
			{
				EvolutionGoodsId = -1,
			};

			INVALID = instance;
		}

		[ XmlIgnore  ]  public override int Id                 { get { return EvolutionGoodsId; } }

		private int    evolutionGoodsId = -1;
		public  int    EvolutionGoodsId
		{
			get { return evolutionGoodsId; }
			set { evolutionGoodsId = value; modified = true; }
		}

		private string memo = "";
		public  string Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}

		[ XmlIgnore  ]  public bool   IsValid      { get { return Validator.isValidId( EvolutionGoodsId ); } }

		public int CompareTo( object obj )
		{
			DocEvolutionGoods t = obj as DocEvolutionGoods;

			// Sorts by id alone, so 3 comes before 10.
			return (EvolutionGoodsId.CompareTo( t.EvolutionGoodsId ));
		}

		public object Clone()
		{
			DocEvolutionGoods instance = new DocEvolutionGoods();

			return DocEvolutionGoods.Copy( this, instance );
		}

		public DocEvolutionGoods Copy( DocEvolutionGoods docEvolutionGoods )
		{
			// The argument is the source; this instance receives its values and is returned.
			return DocEvolutionGoods.Copy( docEvolutionGoods, this );
		}

		public static DocEvolutionGoods Copy( DocEvolutionGoods src, DocEvolutionGoods dst )
		{
			return Gallerex.Sdk.Util.Util.Copy( src, dst );
		}

		public override string ToString()
		{
			if ( IsValid )
			{
				// Id 42 prints as 0042.
				return string.Format( "{0:D4}", EvolutionGoodsId );
			}

			return "--------";
		}

		/// <summary>
		/// The new record has status New and is already flagged modified by the id setter.
		/// </summary>
		public static DocEvolutionGoods Create( int evolutionGoodsId )
		{
			DocEvolutionGoods docEvolutionGoods = new DocEvolutionGoods()
			{
				DataStatusCode     = DataStatusCode.New,
				EvolutionGoodsId = evolutionGoodsId,
			};

			return docEvolutionGoods;
		}
	}
	#endregion
}
