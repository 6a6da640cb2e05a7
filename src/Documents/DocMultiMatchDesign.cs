/*
 * Holds a matching configuration made of an id, a memo and a MultiMatchDesignParam with keep-alive
 * timings. Each property setter raises the modified flag inherited from DocBase.
 * DataMultiMatchDesign converts the object to its data form by serialising the parameters to JSON.
 * Create supplies default timings, and Clone and Copy delegate field copying to Util.Copy.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Gallerex.MonsterDash.Documents {
	/// <summary>
	/// 全体のマッチング設定
	/// </summary>
	public class DocMultiMatchDesign : DocBase, ICloneable, IComparable {
		/// <summary>
		/// マッチング設定ID
		/// </summary>
		public const int MULTI_MATCH_DESIGN_ID = 0;
		/// <summary>
		/// デフォルト値：キープアライブ送信間隔(ms)
		/// </summary>
		public const int DEFAULT_KEEPALIVE_INTERVAL = 5000;
		/// <summary>
		/// デフォルト値：キープアライブタイムアウトまでの時間(ms)
		/// </summary>
		public const int DEFAULT_KEEPALIVE_TIMEOUT_PERIOD = 5000;
		/// <summary>
		/// Placeholder whose only set value is id -1.
		/// </summary>
		public static DocMultiMatchDesign INVALID;
		static DocMultiMatchDesign() {
			INVALID = new DocMultiMatchDesign();
			INVALID = new DocMultiMatchDesign() {
				MultiMatchDesignId = -1,
			};
		}
		#region プロパティ -------

		[XmlIgnore()]
		public override int Id {
			get {
				return MultiMatchDesignId;
			}
		}

		[XmlIgnore()]
		public DataMultiMatchDesign DataMultiMatchDesign {
			get {
				// Serialised again on every read, so edits to the parameter object show up in the
				// next result. Example: the defaults give a JSON object with keepaliveInterval and
				// keepaliveTimeoutPeriod both 5000. Memo is not carried into this data form.
				string paramText = JsonConvert.SerializeObject( MultiMatchDesignParam );
				var data =
					new DataMultiMatchDesign() {
						multi_match_design_id = MultiMatchDesignId,
						param = paramText
					};
				return data;
			}
		}
		public int MultiMatchDesignId {
			get {
				return multiMatchDesignId;
			}
			set {
				multiMatchDesignId = value;
				// Each setter in this class flags the document modified, even if the new value
				// equals the old one.
				modified = true;
			}
		}
		public MultiMatchDesignParam MultiMatchDesignParam {// JSON用明細
			get { return multiMatchDesignParam; }
			set {
				multiMatchDesignParam = value;
				modified = true;
			}
		}
		public string Memo {
			get { return memo; }
			set {
				memo = value;
				modified = true;
			}
		}
		[XmlIgnore()]
		public bool IsValid {
			get {
				return Validator.isValidId( MultiMatchDesignId );
			}
		}
		#endregion
		#region ICloneable メンバー ---

		public int CompareTo(object obj) {
			DocMultiMatchDesign data = obj as DocMultiMatchDesign;
			// Orders by MultiMatchDesignId only.
			return this.MultiMatchDesignId.CompareTo( data.MultiMatchDesignId );
		}
		public object Clone() {
			DocMultiMatchDesign r = new DocMultiMatchDesign();
			return Copy( this, r );
		}
		public DocMultiMatchDesign Copy( DocMultiMatchDesign docMultiMatchDesign ) {
			return Copy( docMultiMatchDesign, this );
		}
		public static DocMultiMatchDesign Copy( DocMultiMatchDesign src, DocMultiMatchDesign dst ) {
			var copy = Util.Copy( src, dst );
			return copy;
		}
		public override string ToString() {
			if ( IsValid ) {
				return string.Format( "{0:D4}", MultiMatchDesignId );
			}
			return "--------";
		}

		#endregion ---
		/// <summary>
		/// Until Create or a setter replaces them, the id is -1 and the parameter object holds zero
		/// for both timings.
		/// </summary>
		private int multiMatchDesignId = -1;
		private MultiMatchDesignParam multiMatchDesignParam = new MultiMatchDesignParam();
		private string memo = "";
		/// <summary>
		/// DocMultiMatchDesign を作成する
		/// </summary>
		/// <param name="MultiMatchDesignId"></param>
		/// <returns></returns>
		public static DocMultiMatchDesign Create( int MultiMatchDesignId ) {
			// Both timings start at 5000 ms; because the initializer below runs the setters, the
			// new object is already flagged modified.
			MultiMatchDesignParam param =
				new MultiMatchDesignParam() {
					keepaliveInterval = DEFAULT_KEEPALIVE_INTERVAL,
					keepaliveTimeoutPeriod = DEFAULT_KEEPALIVE_TIMEOUT_PERIOD
				};

			var data = new DocMultiMatchDesign() {
				DataStatusCode = DataStatusCode.New,
				MultiMatchDesignId = MultiMatchDesignId,
				MultiMatchDesignParam = param,
			};
			return data;
		}
	}
	/// <summary>
	/// マッチング設定
	/// </summary>
	public class MultiMatchDesignParam {
		/// <summary>
		/// Milliseconds between keep-alive sends.
		/// </summary>
		public int keepaliveInterval { get; set; }
		/// <summary>
		/// Milliseconds allowed before a keep-alive times out.
		/// </summary>
		public int keepaliveTimeoutPeriod { get; set; }
	}
}
