/*
 * Stores a rival's start-dash and nice-touch levels under a rival ID and converts them to a
 * DataRival row. Property setters raise the inherited modified flag, and Clone and Copy both go
 * through Util.Copy.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents {

	/// <summary>
	/// The MIN and MAX constants give the ranges, but no setter in this class checks them, so a
	/// level outside 1 to 5 is stored as given.
	/// </summary>
	public class DocRival : DocBase, ICloneable, IComparable {

		/// <summary>
		/// スタートダッシュの最小値.
		/// </summary>
		public const float MIN_START_DASH_RATE = 0f;

		/// <summary>
		/// スタートダッシュの最大値.
		/// </summary>
		public const float MAX_START_DASH_RATE = 100f;

		/// <summary>
		/// 好プレー加算値の最小値.
		/// </summary>
		public const float MIN_NICE_TOUCH_PLUS = 0f;

		/// <summary>
		/// 好プレー加算値の最大値.
		/// </summary>
		public const float MAX_NICE_TOUCH_PLUS = 9999.99f;

		/// <summary>
		/// スタートダッシュレベルの最小値.
		/// </summary>
		public const int MIN_START_DASH_LEVEL = 1;

		/// <summary>
		/// スタートダッシュレベルの最大値.
		/// </summary>
		public const int MAX_START_DASH_LEVEL = 5;

		/// <summary>
		/// 好プレー(盛り上がり)レベルの最小値.
		/// </summary>
		public const int MIN_NICE_TOUCH_LEVEL = 1;

		/// <summary>
		/// 好プレー(盛り上がり)レベルの最大値.
		/// </summary>
		public const int MAX_NICE_TOUCH_LEVEL = 5;

		/// <summary>
		/// 無効なデータを示す静的オブジェクト.
		/// </summary>
		public static DocRival INVALID = new DocRival();

		/// <summary>
		/// Runs after the INVALID field initializer and replaces that instance with one whose
		/// RivalId is set to -1.
		/// </summary>
		static DocRival()
		{
			DocRival docRival = new DocRival();
			docRival.RivalId = -1;

			INVALID = docRival;
		}
		
		[XmlIgnore()]
		public override int Id {
			get {
				return RivalId;
			}
		}

		/// <summary>
		/// Only the ID and the two levels are exported; Memo stays in the document.
		/// </summary>
		[XmlIgnore()]
		public DataRival DataRival {
			get {
				DataRival dataRival = new DataRival();

				dataRival.rival_id = RivalId;
				dataRival.start_dash_level = StartDashLevel;
				dataRival.nice_touch_level = NiceTouchLevel;

				return dataRival;
			}
		}

		public int RivalId {
			get {
				return rivalId;
			}
			set {
				rivalId = value;
				modified = true;
			}
		}

		private int rivalId = -1;

		public int StartDashLevel {
			get {
				return startDashLevel;
			}
			set {
				startDashLevel = value;
				modified = true;
			}
		}

		/// <summary>
		/// The default of 1 equals MIN_START_DASH_LEVEL, and niceTouchLevel likewise starts at
		/// MIN_NICE_TOUCH_LEVEL.
		/// </summary>
		private int startDashLevel = 1;
		
		public int NiceTouchLevel {
			get {
				return niceTouchLevel;
			}
			set {
				niceTouchLevel = value;
				modified = true;
			}
		}

		private int niceTouchLevel = 1;

		public string Memo {
			get {
				return memo;
			}
			set {
				memo = value;
				modified = true;
			}
		}

		private string memo = "";

		[XmlIgnore()]
		public bool IsValid {
			get {
				return Validator.isValidId(RivalId);
			}
		}

		/// <summary>
		/// Orders by RivalId alone; obj must be a DocRival.
		/// </summary>
		public int CompareTo(object obj)
		{
			DocRival docRival = obj as DocRival;
			return RivalId.CompareTo(docRival.RivalId);
		}

		public object Clone()
		{
			DocRival clone = new DocRival();
			return Copy(this, clone);
		}

		public DocRival Copy(DocRival docRival)
		{
			return Copy(docRival, this);
		}

		public static DocRival Copy(DocRival src, DocRival dst)
		{
			return Util.Copy<DocRival>(src, dst);
		}
		/// <summary>
		/// RivalId 7 prints as "0007".
		/// </summary>
		public override string ToString()
		{
			if (IsValid) {
				return string.Format("{0:D4}", RivalId);

			} else {
				return "--------";
			}
			
		}

		/// <summary>
		/// Marks the record New and sets its ID, which also raises the modified flag.
		/// </summary>
		public static DocRival Create(int rivalId) {
			DocRival newDocRival = new DocRival();

			newDocRival.DataStatusCode = DataStatusCode.New;
			newDocRival.RivalId = rivalId;

			return newDocRival;
		}
	}
}
