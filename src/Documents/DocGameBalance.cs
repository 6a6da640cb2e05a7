/*
 * Holds the game balance settings: an id, a GameBalanceParam with three rates, and a memo. Every
 * setter sets the base modified flag, even when the new value equals the old one. This includes
 * the rate shortcuts, which write into the parameter object. DataGameBalance turns the document
 * into a record whose param field is the parameter object serialized to JSON with Json.NET. Create
 * supplies starting rates for a new document.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Newtonsoft.Json;

namespace Gallerex.MonsterDash.Documents
{
	/// <summary>
	/// GameBalance Document.
	/// </summary>
	public class DocGameBalance :
		DocBase,
		ICloneable,
		IComparable
	{

		#region Public Constants

		public const int			GAME_BALANCE_ID = 0;

		#endregion

		#region Public Static Fields

		public static DocGameBalance	INVALID;

		#endregion

		#region Private Static Fields

		#endregion

		#region Private Fields

		/// <summary>
		/// A document built with the plain constructor starts with id -1, default parameters and an
		/// empty memo.
		/// </summary>
		private int						gameBalanceId = -1;
		private GameBalanceParam		gameBalanceParam = new GameBalanceParam();
		private string					memo = "";

		#endregion

		#region Constructors & Destructor

		static DocGameBalance()
		{
			INVALID = new DocGameBalance() {
				GameBalanceId = -1
			};
		}

		public DocGameBalance()
		{
		}

		#endregion

		#region Overridden Properties

		[System.Xml.Serialization.XmlIgnore]
		public override int			Id { get { return GameBalanceId; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Get DataGameBalance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DataGameBalance		DataGameBalance
		{
			get
			{
				// Uses default Json.NET settings, and builds a new JSON string and record on every
				// read.
				string					gameBalanceParamJson = JsonConvert.SerializeObject(gameBalanceParam);
				DataGameBalance			dataGameBalance = new DataGameBalance() {
					game_balance_id = GameBalanceId,
					param = gameBalanceParamJson
				};

				return dataGameBalance;
			}
		}

		/// <summary>
		/// Gets or sets the GameBalanceId.
		/// </summary>
		public int					GameBalanceId
		{
			get { return gameBalanceId; }
			set {
				gameBalanceId = value;
				modified = true;
			}
		}

		/// <summary>
		/// Gets or sets the GameBalanceParam.
		/// </summary>
		public GameBalanceParam	GameBalanceParam
		{
			get { return gameBalanceParam; }
			set {
				gameBalanceParam = value;
				modified = true;
			}
		}

		/// <summary>
		/// Gets or sets the SuperFusionRate.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public float				SuperFusionRate
		{
			// Reads and writes go straight to the parameter object. XmlIgnore leaves the rate to
			// be serialized once, inside GameBalanceParam; the same holds for the two rates below.
			get { return gameBalanceParam.superFusionRate; }
			set {
				gameBalanceParam.superFusionRate = value;
				modified = true;
			}
		}

		/// <summary>
		/// Gets or sets the PowerUpCostRate.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public float				PowerUpCostRate
		{
			get { return gameBalanceParam.powerUpCostRate; }
			set {
				gameBalanceParam.powerUpCostRate = value;
				modified = true;
			}
		}

		/// <summary>
		/// Gets or sets the SuperFusionActionSkillExpRate.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public float				SuperFusionActionSkillExpRate
		{
			get { return gameBalanceParam.superFusionActionSkillExpRate; }
			set {
				gameBalanceParam.superFusionActionSkillExpRate = value;
				modified = true;
			}
		}

		/// <summary>
		/// Gets or sets the Memo.
		/// </summary>
		public string				Memo
		{
			get { return memo; }
			set {
				memo = value;
				modified = true;
			}
		}

		/// <summary>
		/// Check Valid.
		/// </summary>
		/// <returns>true:Validation successful, and false:Validation error.</returns>
		[System.Xml.Serialization.XmlIgnore]
		public bool					IsValid						{ get { return Validator.isValidId(GameBalanceId); } }

		#endregion

		#region IComparable Methods

		/// <summary>
		/// Orders by GameBalanceId only; the parameters and the memo are not compared.
		/// </summary>
		public int CompareTo(object obj)
		{
			DocGameBalance				docGameBalance = obj as DocGameBalance;
			int							result = GameBalanceId.CompareTo(docGameBalance.GameBalanceId);

			return result;
		}

		#endregion

		#region ICloneable Methods

		public object				Clone()
		{
			DocGameBalance				docGameBalance = new DocGameBalance();

			return Copy(this, docGameBalance);
		}

		public DocGameBalance		Copy(DocGameBalance docGameBalance)
		{
			return Copy(docGameBalance, this);
		}

		public static DocGameBalance	Copy(DocGameBalance src, DocGameBalance dst)
		{
			// The copying is delegated to Util.Copy; Clone and the instance Copy only pick the
			// direction.
			return Util.Copy<DocGameBalance>(src, dst);
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Convert to string.
		/// </summary>
		/// <returns>String</returns>
		public override string	ToString()
		{
			if (IsValid) {
				// A valid id prints padded to four digits, e.g. 0 prints 0000.
				return string.Format("{0:D4}", GameBalanceId);
			} else {
				return "--------";
			}
		}
		#endregion

		#region Public Static Methods

		public static DocGameBalance	Create(int gameBalanceId)
		{
			// Starting rates for every new document: superFusionRate 20, the other two 1.0.
			GameBalanceParam			gameBalanceParam = new GameBalanceParam() {
				superFusionRate = 20,
				powerUpCostRate = 1.0f,
				superFusionActionSkillExpRate = 1.0f
			};
			// DataStatusCode is set first, and the GameBalanceId setter marks the document
			// modified. The parameter object goes straight into the private field, without passing
			// through the setter.
			DocGameBalance				docGameBalance = new DocGameBalance() {
				DataStatusCode = Gallerex.Sdk.Codes.DataStatusCode.New,
				GameBalanceId = gameBalanceId,
				gameBalanceParam = gameBalanceParam
			};
			return docGameBalance;
		}

		#endregion
	}
}
