/*
 * Holds the editable core of one evolution line: its id, its attribute type and a memo, with each
 * setter marking the record modified. Copying is handed to Gallerex.Sdk.Util.Util.Copy. CompareTo
 * orders lines by id, and ToString shows the id padded to four digits, or dashes when Validator
 * rejects it.
 */
using System;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	#region DocEvolutionLine

	// 進化ライン
	public class DocEvolutionLine : Gallerex.Sdk.Documents.DocBase, ICloneable, IComparable
	{
		public static DocEvolutionLine  INVALID;

		static DocEvolutionLine()
		{
			INVALID = new DocEvolutionLine();

			DocEvolutionLine instance = new DocEvolutionLine()
			{
				EvolutionLineId = -1,
			};

			INVALID = instance;
		}

		[ XmlIgnore  ]  public override int Id                 { get { return EvolutionLineId; } }

		/// <summary>
		/// A new line starts with id -1 and an attribute type cast from -1 until Create or the
		/// setters fill them.
		/// </summary>
		private int                   evolutionLineId          = -1;
		public  int                   EvolutionLineId
		{
			get { return evolutionLineId; }
			set { evolutionLineId = value; modified = true; }
		}

		private AttributeTypeCode     attributeTypeCode = (AttributeTypeCode)(-1);
		public  AttributeTypeCode     AttributeTypeCode
		{
			get { return attributeTypeCode; }
			set { attributeTypeCode = value; modified = true; }
		}

		private string                memo = "";
		public  string                Memo
		{
			get { return memo; }
			set { memo = value; modified = true; }
		}

		[ XmlIgnore  ]  public bool   IsValid      { get { return Validator.isValidId( EvolutionLineId ); } }

		public int CompareTo( object obj )
		{
			DocEvolutionLine t = obj as DocEvolutionLine;

			// Sorts by id only; the attribute type plays no part.
			return (EvolutionLineId.CompareTo( t.EvolutionLineId ));
		}

		public object Clone()
		{
			DocEvolutionLine instance = new DocEvolutionLine();

			return DocEvolutionLine.Copy( this, instance );
		}

		public DocEvolutionLine Copy( DocEvolutionLine docEvolutionLine )
		{
			// The argument is the source; this instance is overwritten and returned.
			return DocEvolutionLine.Copy( docEvolutionLine, this );
		}

		public static DocEvolutionLine Copy( DocEvolutionLine src, DocEvolutionLine dst )
		{
			return Gallerex.Sdk.Util.Util.Copy( src, dst );
		}

		public override string ToString()
		{
			if ( IsValid )
			{
				// Id 5 prints as 0005.
				return string.Format( "{0:D4}", EvolutionLineId );
			}

			return "--------";
		}

		/// <summary>
		/// Returns a record with status New that is already flagged modified by its setters.
		/// </summary>
		public static DocEvolutionLine Create( int evolutionLineId, AttributeTypeCode attributeTypeCode )
		{
			DocEvolutionLine docEvolutionLine = new DocEvolutionLine()
			{
				DataStatusCode     = DataStatusCode.New,
				EvolutionLineId      = evolutionLineId,
				AttributeTypeCode = attributeTypeCode,
			};

			return docEvolutionLine;
		}
	}
	#endregion
}
