/*
 * Pairs one evolution branch record with its per-language texts and keeps them in step for
 * editing, copying and loading. DocEvolutionBranchEntity owns a DocEvolutionBranch plus a
 * dictionary of DocEvolutionBranchText keyed by language. Its Id and DataStatusCode read through
 * to the branch, and its Modified and ResetModified span the branch and every text. SetupEntity
 * builds entities from loaded branches by collecting matching texts from each language's
 * DocMonsterDashText, while Create makes a fresh entity with one blank text per requested
 * language. Displayed names come from the text for ToolDataContainer.LanguageCode, so that
 * language must have an entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	#region DocEvolutionBranchEntity

	public class DocEvolutionBranchEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// Shared sentinel; ToString checks against it and prints dashes instead of an id and name.
		/// </summary>
		public static DocEvolutionBranchEntity INVALID;

		static DocEvolutionBranchEntity()
		{
			DocEvolutionBranch                      t1 = DocEvolutionBranch.INVALID;
			// The single sentinel text has id -1 and is keyed by ToolDataContainer.LanguageCode as
			// read when the type is first initialized, so EvolutionBranchName on the sentinel
			// resolves only while that language is still current.
			Dictionary< LanguageCode, DocEvolutionBranchText > t2 = CreateEvolutionBranchTextDictionary( -1 );

			DocEvolutionBranchEntity t0 = new DocEvolutionBranchEntity()
			{
				DocEvolutionBranch = t1,
				DocEvolutionBranchTextDictionary = t2,
			};

			INVALID = t0;
		}


		[ XmlIgnore  ]  public override int              Id                     { get { return DocEvolutionBranch.EvolutionBranchId; } }
		                /// <summary>
		                /// Reads and writes the status on the wrapped branch, so DocEvolutionBranch
		                /// must be assigned before this is touched; Create's object initializer
		                /// assigns the branch first for that reason.
		                /// </summary>
		                public override DataStatusCode   DataStatusCode          { get { return DocEvolutionBranch.DataStatusCode; } set { DocEvolutionBranch.DataStatusCode = value; } }
		[ XmlIgnore  ]  public DocEvolutionBranch        DocEvolutionBranch      { get; set; }
		[ XmlIgnore  ]  public Dictionary
		                < LanguageCode, DocEvolutionBranchText > DocEvolutionBranchTextDictionary { get; set; }

		[ XmlIgnore  ]
		public bool Modified
		{
			get
			{
				// True when the entity's own flag, the branch or any single text has changed; the
				// check stops at the first hit.
				if ( base.Modified ) { return true; }

				if ( DocEvolutionBranch.Modified ) { return true; }

				foreach ( var pair in DocEvolutionBranchTextDictionary )
				{
					if ( pair.Value.Modified ) { return true; }
				}

				return false;
			}
		}

		public string EvolutionBranchName
		{
			// Throws KeyNotFoundException when no text exists for the current tool language, for
			// example after Create with a language list that leaves it out.
			get { return DocEvolutionBranchTextDictionary[ ToolDataContainer.LanguageCode ].EvolutionBranchName; }
		}
		
		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode )
		{
			// Throws KeyNotFoundException if the source language has no text; the new text starts
			// as a clone of the source text, and then only its language is changed.
			DocEvolutionBranchText t = DocEvolutionBranchTextDictionary[ srcLanguageCode ];

			DocEvolutionBranchText newText = t.Clone() as DocEvolutionBranchText;
			newText.LanguageCode = languageCode;

			// Indexer assignment replaces any text already held for the target language instead of
			// throwing.
			DocEvolutionBranchTextDictionary[ languageCode ] = newText;

			return newText;
		}


		public override void ResetModified()
		{
			// Clears the entity flag, then the branch and each text, matching the parts the
			// Modified getter inspects.
			modified = false;

			DocEvolutionBranch.ResetModified();

			foreach ( var pair in DocEvolutionBranchTextDictionary ) { pair.Value.ResetModified(); }
		}

		public int CompareTo( object obj )
		{
			DocEvolutionBranchEntity entity = obj as DocEvolutionBranchEntity;

			// Orders by branch id alone, so id 3 sorts before id 7.
			return (Id.CompareTo( entity.Id ));
		}

		public object Clone()
		{
			DocEvolutionBranchEntity instance = new DocEvolutionBranchEntity();

			return DocEvolutionBranchEntity.Copy( this, instance );
		}

		public DocEvolutionBranchEntity Copy( DocEvolutionBranchEntity docEvolutionBranchEntity )
		{
			// The argument is the source: this instance is overwritten from it and returned.
			return DocEvolutionBranchEntity.Copy( docEvolutionBranchEntity, this );
		}

		public static DocEvolutionBranchEntity Copy( DocEvolutionBranchEntity src, DocEvolutionBranchEntity dst )
		{
			// A fresh dictionary replaces dst's rather than being merged into it, so any text dst
			// held for a language src lacks is dropped.
			Dictionary< LanguageCode, DocEvolutionBranchText > t = new Dictionary< LanguageCode, DocEvolutionBranchText >();

			foreach ( var pair in src.DocEvolutionBranchTextDictionary )
			{
				LanguageCode              languageCode = pair.Key;
				DocEvolutionBranchText    text         = pair.Value;

				t.Add( languageCode, text.Clone() as DocEvolutionBranchText );
			}

			dst.DocEvolutionBranch         = src.DocEvolutionBranch.Clone() as DocEvolutionBranch;
			dst.DocEvolutionBranchTextDictionary = t;

			return dst;
		}

		public override string ToString()
		{
			// For id 12 with current-language name Fire this gives 0012:Fire; the sentinel prints
			// as eight dashes.
			if ( this != INVALID )
			{
				return string.Format( "{0:D4}:{1}", Id, DocEvolutionBranchTextDictionary[ ToolDataContainer.LanguageCode ].EvolutionBranchName );
			}

			return "--------";
		}

		private static Dictionary< LanguageCode, DocEvolutionBranchText > CreateEvolutionBranchTextDictionary( int evolutionBranchId )
		{
			// Builds a one-entry dictionary for the current tool language; within this class only
			// the static constructor uses it.
			return CreateEvolutionBranchTextDictionary( evolutionBranchId, new List< LanguageCode > { ToolDataContainer.LanguageCode } );
		}

		/// <summary>
		/// Makes one new text per listed language, all with status New. A repeated language
		/// code makes Add throw ArgumentException.
		/// </summary>
		private static Dictionary< LanguageCode, DocEvolutionBranchText > CreateEvolutionBranchTextDictionary( int evolutionBranchId, List< LanguageCode > languageCodeList )
		{
			Dictionary< LanguageCode, DocEvolutionBranchText > t = new Dictionary< LanguageCode, DocEvolutionBranchText >();

			foreach ( var languageCode in languageCodeList )
			{
				// Each listed language gets its own new text carrying the same branch id.
				DocEvolutionBranchText docEvolutionBranchText = DocEvolutionBranchText.Create( evolutionBranchId, languageCode );

				t.Add( languageCode, docEvolutionBranchText );
			}

			return t;
		}

		/// <summary>
		/// The branch gets both ids from DocEvolutionBranch.Create, and the entity status is then
		/// set to New through the forwarding property. An empty language list gives an empty
		/// dictionary, after which EvolutionBranchName throws.
		/// </summary>
		public static DocEvolutionBranchEntity Create( int evolutionBranchId, int evolutionLineId, List< LanguageCode > languageCodeList )
		{
			DocEvolutionBranch t1 = DocEvolutionBranch.Create( evolutionBranchId, evolutionLineId );
			Dictionary< LanguageCode, DocEvolutionBranchText > t2 = CreateEvolutionBranchTextDictionary( evolutionBranchId, languageCodeList );
			
			DocEvolutionBranchEntity docEvolutionBranchEntity = new DocEvolutionBranchEntity()
			{
				DocEvolutionBranch = t1,
				DataStatusCode   = DataStatusCode.New,
				DocEvolutionBranchTextDictionary = t2,
			};

			return docEvolutionBranchEntity;
		}

		public static List< DocEvolutionBranchEntity > SetupEntity( List< DocEvolutionBranch > docEvolutionBranchList, Dictionary< LanguageCode, DocMonsterDashText > docMonsterDashTextDictionary )
		{
			List< DocEvolutionBranchEntity > docEvolutionBranchEntityList = new List< DocEvolutionBranchEntity >();

			foreach ( var docEvolutionBranch in docEvolutionBranchList )
			{
				// A branch with no matching text in any language still gets an entity, with an
				// empty dictionary.
				Dictionary< LanguageCode, DocEvolutionBranchText > textDictionary = new Dictionary< LanguageCode, DocEvolutionBranchText >();

				int evolutionBranchId = docEvolutionBranch.EvolutionBranchId;
			
				// Every text of every language container is scanned for each branch, so the work
				// grows with branches times total texts.
				foreach ( var pair in docMonsterDashTextDictionary )
				{
					DocMonsterDashText docMonsterDashText = pair.Value;

					foreach ( var text in docMonsterDashText.DocEvolutionBranchTextList )
					{
						if ( text.EvolutionBranchId == evolutionBranchId ) 
						{
							// Keyed by the text's own LanguageCode, not the outer dictionary key;
							// two matching texts with the same language make Add throw
							// ArgumentException.
							textDictionary.Add( text.LanguageCode, text );
						}
					}
				}
				
				// The entity holds the loaded branch and text objects themselves, not copies, so
				// edits through it change those same objects.
				DocEvolutionBranchEntity unit = new DocEvolutionBranchEntity()
				{
					DocEvolutionBranch = docEvolutionBranch,
					DocEvolutionBranchTextDictionary = textDictionary,
				};

				docEvolutionBranchEntityList.Add( unit );
			}

			return docEvolutionBranchEntityList;
		}
	}
	#endregion

	#region DocEvolutionBranchText

	/// <summary>
	/// One language's name and description for a branch, identified by branch id plus language; the
	/// id and name are stored in DocBaseText's _Id and Name.
	/// </summary>
	public class DocEvolutionBranchText : DocBaseText, ICloneable, IComparable
	{
		public static DocEvolutionBranchText INVALID;

		static DocEvolutionBranchText()
		{
			INVALID = new DocEvolutionBranchText();

			// The sentinel that is kept has branch id -1 and a language cast from -1.
			DocEvolutionBranchText instance = new DocEvolutionBranchText()
			{
				EvolutionBranchId      = -1,
				LanguageCode = (LanguageCode)(-1),
			};

			INVALID = instance;
		}

		[ XmlIgnore ]  public override int           Id                     { get { return EvolutionBranchId; } }
		/// <summary>
		/// Builds a new data object on each read, with the language enum stored as its int value.
		/// </summary>
		[ XmlIgnore ]  public DataEvolutionBranchText DataEvolutionBranchText { get { return new DataEvolutionBranchText() {
																            evolution_branch_id = EvolutionBranchId,
																            language               = (int) LanguageCode,
																            evolution_branch_name  = EvolutionBranchName,
																            description            = Description,
																        }; } }
		public int EvolutionBranchId
		{
			get { return _Id; }
			// Writes base _Id directly; this setter does not set a modified flag itself.
			set { _Id = value; }
		}

		public String EvolutionBranchName
		{
			get { return Name; }
			set { Name = value; }
		}
		
		[ XmlIgnore ]
		public bool IsValid
		{
			get { return Validator.isValidId( EvolutionBranchId ); }
		}

		public int CompareTo( object obj )
		{
			DocEvolutionBranchText t = obj as DocEvolutionBranchText;

			// Orders by branch id, then by language enum value: (4, any) before (5, 1) before (5,
			// 2).
			int compareResult = EvolutionBranchId.CompareTo( t.EvolutionBranchId );

			if ( compareResult == 0 )
			{
				compareResult = LanguageCode.CompareTo( t.LanguageCode );
			}

			return compareResult;
		}

		public object Clone()
		{
			DocEvolutionBranchText docEvolutionBranchText = new DocEvolutionBranchText();

			return DocEvolutionBranchText.Copy( this, docEvolutionBranchText );
		}

		public DocEvolutionBranchText Copy( DocEvolutionBranchText docEvolutionBranchText )
		{
			return DocEvolutionBranchText.Copy( docEvolutionBranchText, this );
		}

		public static DocEvolutionBranchText Copy( DocEvolutionBranchText src, DocEvolutionBranchText dst )
		{
			return Gallerex.Sdk.Util.Util.Copy( src, dst );
		}

		public override string ToString()
		{
			// For id 7 named Fire this gives 0007 : Fire, with spaces around the colon unlike the
			// entity form; ids Validator rejects print as dashes.
			if ( IsValid )
			{
				return string.Format( "{0:D4} : {1}", EvolutionBranchId, EvolutionBranchName );
			}

			return "--------";
		}

		public static DocEvolutionBranchText Create( int evolutionBranchId, LanguageCode languageCode )
		{
			// Name and description keep their base defaults until set.
			DocEvolutionBranchText docEvolutionBranchText = new DocEvolutionBranchText()
			{
				DataStatusCode         = DataStatusCode.New,
				EvolutionBranchId   = evolutionBranchId,
				LanguageCode = languageCode,
			};

			return docEvolutionBranchText;
		}
	}
	#endregion
}
