/*
 * Holds one language's name and description for an evolution line, identified by line id plus
 * language. The id and name are stored in DocBaseText's _Id and Name. DataEvolutionLineText turns
 * them into a new data object on each read, and CompareTo sorts by line id, then by language.
 */
using System;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	#region DocEvolutionLineText

	public class DocEvolutionLineText : DocBaseText, ICloneable, IComparable
	{
		public static DocEvolutionLineText INVALID;

		static DocEvolutionLineText()
		{
			INVALID = new DocEvolutionLineText();

			// The sentinel that is kept has line id -1 and a language cast from -1.
			DocEvolutionLineText instance = new DocEvolutionLineText()
			{
				EvolutionLineId      = -1,
				LanguageCode = (LanguageCode)(-1),
			};

			INVALID = instance;
		}

		[ XmlIgnore ]  public override int           Id                     { get { return EvolutionLineId; } }
		/// <summary>
		/// The language enum is stored as its int value in the data object.
		/// </summary>
		[ XmlIgnore ]  public DataEvolutionLineText DataEvolutionLineText { get { return new DataEvolutionLineText() {
																            evolution_line_id = EvolutionLineId,
																            language               = (int) LanguageCode,
																            evolution_line_name  = EvolutionLineName,
																            description            = Description,
																        }; } }
		public int EvolutionLineId
		{
			get { return _Id; }
			// Writes base _Id only; no modified flag is set here.
			set { _Id = value; }
		}

		public String EvolutionLineName
		{
			get { return Name; }
			set { Name = value; }
		}
		
		[ XmlIgnore ]
		public bool IsValid
		{
			get { return Validator.isValidId( EvolutionLineId ); }
		}

		public int CompareTo( object obj )
		{
			DocEvolutionLineText t = obj as DocEvolutionLineText;

			int compareResult = EvolutionLineId.CompareTo( t.EvolutionLineId );

			if ( compareResult == 0 )
			{
				// Ties on line id fall back to the language's enum value, so (3, 1) sorts before
				// (3, 2).
				compareResult = LanguageCode.CompareTo( t.LanguageCode );
			}

			return compareResult;
		}

		public object Clone()
		{
			DocEvolutionLineText docEvolutionLineText = new DocEvolutionLineText();

			return DocEvolutionLineText.Copy( this, docEvolutionLineText );
		}

		public DocEvolutionLineText Copy( DocEvolutionLineText docEvolutionLineText )
		{
			return DocEvolutionLineText.Copy( docEvolutionLineText, this );
		}

		public static DocEvolutionLineText Copy( DocEvolutionLineText src, DocEvolutionLineText dst )
		{
			return Gallerex.Sdk.Util.Util.Copy( src, dst );
		}

		public override string ToString()
		{
			if ( IsValid )
			{
				return string.Format( "{0:D4} : {1}", EvolutionLineId, EvolutionLineName );
			}

			return "--------";
		}

		/// <summary>
		/// Makes a text with status New for the given line and language.
		/// </summary>
		public static DocEvolutionLineText Create( int evolutionLineId, LanguageCode languageCode )
		{
			DocEvolutionLineText docEvolutionLineText = new DocEvolutionLineText()
			{
				DataStatusCode         = DataStatusCode.New,
				EvolutionLineId      = evolutionLineId,
				LanguageCode = languageCode,
			};

			return docEvolutionLineText;
		}
	}
	#endregion
}
