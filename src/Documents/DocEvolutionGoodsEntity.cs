/*
 * Pairs one evolution material record with its per-language texts for editing, copying and
 * loading. The entity forwards Id and DataStatusCode to the wrapped DocEvolutionGoods, while
 * Modified and ResetModified cover that record and every text together. SetupEntity gathers
 * matching texts from each language's DocMonsterDashText for already loaded records, and Create
 * makes a new record with one blank text per requested language. Display names are looked up by
 * ToolDataContainer.LanguageCode, so that language needs an entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Codes;

using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	#region DocEvolutionGoodsEntity

	public class DocEvolutionGoodsEntity : DocBaseEntity, ICloneable, IComparable
	{
		public static DocEvolutionGoodsEntity INVALID;

		static DocEvolutionGoodsEntity()
		{
			DocEvolutionGoods                      t1 = DocEvolutionGoods.INVALID;
			// The sentinel's single text has id -1 and is keyed by the tool language current when
			// the type is first used.
			Dictionary< LanguageCode, DocEvolutionGoodsText > t2 = CreateEvolutionGoodsTextDictionary( -1 );

			DocEvolutionGoodsEntity t0 = new DocEvolutionGoodsEntity()
			{
				DocEvolutionGoods = t1,
				DocEvolutionGoodsTextDictionary = t2,
			};

			INVALID = t0;
		}


		[ XmlIgnore  ]  public override int              Id                     { get { return DocEvolutionGoods.EvolutionGoodsId; } }
		                /// <summary>
		                /// Forwards to the wrapped record, so DocEvolutionGoods has to be assigned
		                /// first; Create's initializer sets it before the status.
		                /// </summary>
		                public override DataStatusCode   DataStatusCode          { get { return DocEvolutionGoods.DataStatusCode; } set { DocEvolutionGoods.DataStatusCode = value; } }
		[ XmlIgnore  ]  public DocEvolutionGoods        DocEvolutionGoods      { get; set; }
		[ XmlIgnore  ]  public Dictionary
		                < LanguageCode, DocEvolutionGoodsText > DocEvolutionGoodsTextDictionary { get; set; }

		[ XmlIgnore  ]
		public bool Modified
		{
			get
			{
				// Any change in the entity itself, the record or a single text makes this true.
				if ( base.Modified ) { return true; }

				if ( DocEvolutionGoods.Modified ) { return true; }

				foreach ( var pair in DocEvolutionGoodsTextDictionary )
				{
					if ( pair.Value.Modified ) { return true; }
				}

				return false;
			}
		}

		public string EvolutionGoodsName
		{
			// Throws KeyNotFoundException when the current tool language has no text.
			get { return DocEvolutionGoodsTextDictionary[ ToolDataContainer.LanguageCode ].EvolutionGoodsName; }
		}
		
		public override DocBaseText AddNewText( LanguageCode srcLanguageCode, LanguageCode languageCode )
		{
			// Throws KeyNotFoundException if the source language is missing; otherwise any
			// existing text for the target language is replaced by the clone.
			DocEvolutionGoodsText t = DocEvolutionGoodsTextDictionary[ srcLanguageCode ];

			DocEvolutionGoodsText newText = t.Clone() as DocEvolutionGoodsText;
			newText.LanguageCode = languageCode;

			DocEvolutionGoodsTextDictionary[ languageCode ] = newText;

			return newText;
		}


		public override void ResetModified()
		{
			// Clears the entity flag, the record and each text, the same parts the Modified getter
			// checks.
			modified = false;

			DocEvolutionGoods.ResetModified();

			foreach ( var pair in DocEvolutionGoodsTextDictionary ) { pair.Value.ResetModified(); }
		}

		public int CompareTo( object obj )
		{
			DocEvolutionGoodsEntity entity = obj as DocEvolutionGoodsEntity;

			return (Id.CompareTo( entity.Id ));
		}

		public object Clone()
		{
			DocEvolutionGoodsEntity instance = new DocEvolutionGoodsEntity();

			return DocEvolutionGoodsEntity.Copy( this, instance );
		}

		public DocEvolutionGoodsEntity Copy( DocEvolutionGoodsEntity docEvolutionGoodsEntity )
		{
			// Copies from the argument into this instance and returns this.
			return DocEvolutionGoodsEntity.Copy( docEvolutionGoodsEntity, this );
		}

		public static DocEvolutionGoodsEntity Copy( DocEvolutionGoodsEntity src, DocEvolutionGoodsEntity dst )
		{
			// A fresh dictionary replaces dst's, so dst keeps no text for a language src lacks.
			Dictionary< LanguageCode, DocEvolutionGoodsText > t = new Dictionary< LanguageCode, DocEvolutionGoodsText >();

			foreach ( var pair in src.DocEvolutionGoodsTextDictionary )
			{
				LanguageCode              languageCode = pair.Key;
				DocEvolutionGoodsText    text         = pair.Value;

				t.Add( languageCode, text.Clone() as DocEvolutionGoodsText );
			}

			dst.DocEvolutionGoods         = src.DocEvolutionGoods.Clone() as DocEvolutionGoods;
			dst.DocEvolutionGoodsTextDictionary = t;

			return dst;
		}

		public override string ToString()
		{
			if ( this != INVALID )
			{
				// Id 42 named Stone gives 0042:Stone; the sentinel prints as dashes.
				return string.Format( "{0:D4}:{1}", DocEvolutionGoods.EvolutionGoodsId, DocEvolutionGoodsTextDictionary[ ToolDataContainer.LanguageCode ].EvolutionGoodsName );
			}

			return "--------";
		}

		/// <summary>
		/// The id becomes the evolution goods id of each text.
		/// </summary>
		private static Dictionary< LanguageCode, DocEvolutionGoodsText > CreateEvolutionGoodsTextDictionary( int evolutionGoodsId )
		{
			return CreateEvolutionGoodsTextDictionary( evolutionGoodsId, new List< LanguageCode> { ToolDataContainer.LanguageCode } );
		}

		private static Dictionary< LanguageCode, DocEvolutionGoodsText > CreateEvolutionGoodsTextDictionary( int evolutionGoodsId, List< LanguageCode > languageCodeList )
		{
			Dictionary< LanguageCode, DocEvolutionGoodsText > t = new Dictionary< LanguageCode, DocEvolutionGoodsText >();

			foreach ( var languageCode in languageCodeList )
			{
				DocEvolutionGoodsText docEvolutionGoodsText = DocEvolutionGoodsText.Create( evolutionGoodsId, languageCode );

				t.Add( languageCode, docEvolutionGoodsText );
			}

			return t;
		}

		/// <summary>
		/// An empty language list leaves the dictionary empty, and EvolutionGoodsName then throws.
		/// </summary>
		public static DocEvolutionGoodsEntity Create( int evolutionGoodsId, List< LanguageCode > languageCodeList )
		{
			DocEvolutionGoods t1 = DocEvolutionGoods.Create( evolutionGoodsId );
			Dictionary< LanguageCode, DocEvolutionGoodsText > t2 = CreateEvolutionGoodsTextDictionary( evolutionGoodsId, languageCodeList );
			
			DocEvolutionGoodsEntity docEvolutionGoodsEntity = new DocEvolutionGoodsEntity()
			{
				DocEvolutionGoods = t1,
				DataStatusCode   = DataStatusCode.New,
				DocEvolutionGoodsTextDictionary = t2,
			};

			return docEvolutionGoodsEntity;
		}

		public static List< DocEvolutionGoodsEntity > SetupEntity( List< DocEvolutionGoods > docEvolutionGoodsList, Dictionary< LanguageCode, DocMonsterDashText > docMonsterDashTextDictionary )
		{
			List< DocEvolutionGoodsEntity > docEvolutionGoodsEntityList = new List< DocEvolutionGoodsEntity >();

			foreach ( var docEvolutionGoods in docEvolutionGoodsList )
			{
				Dictionary< LanguageCode, DocEvolutionGoodsText > textDictionary = new Dictionary< LanguageCode, DocEvolutionGoodsText >();

				int evolutionGoodsId = docEvolutionGoods.EvolutionGoodsId;
			
				// Every text of every language is checked for each record.
				foreach ( var pair in docMonsterDashTextDictionary )
				{
					DocMonsterDashText docMonsterDashText = pair.Value;

					foreach ( var text in docMonsterDashText.DocEvolutionGoodsTextList )
					{
						if ( text.EvolutionGoodsId == evolutionGoodsId ) 
						{
							// Keyed by the text's own language; a second match in the same
							// language makes Add throw ArgumentException.
							textDictionary.Add( text.LanguageCode, text );
						}
					}
				}
				
				// Holds the loaded objects directly rather than copies, and a record with no texts
				// gets an empty dictionary.
				DocEvolutionGoodsEntity unit = new DocEvolutionGoodsEntity()
				{
					DocEvolutionGoods = docEvolutionGoods,
					DocEvolutionGoodsTextDictionary = textDictionary,
				};

				docEvolutionGoodsEntityList.Add( unit );
			}

			return docEvolutionGoodsEntityList;
		}
	}
	#endregion
}
