/*
 * Keeps one banner in editable form: its id, display location, user segment, a list of items and a
 * memo, with each setter raising the modified flag. On export it splits into two kinds of rows:
 * DataBanner for the banner itself, and DataBannerItemList with one row per item, each stamped
 * with the banner's id. BannerItem holds a slot, a model, a TransViewCode and its parameter.
 * Ordering and display key off BannerId.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk;

namespace Gallerex.MonsterDash.Documents
{
	//--------------------------------------------------------------
	//
	// DocBanner
	//
	//--------------------------------------------------------------
	public class DocBanner : DocBase, ICloneable, IComparable
	{
		private int bannerId = -1;
		/// <summary>
		/// The location and segment start at -1 like the id, and stay that way after Create until
		/// they are set.
		/// </summary>
		private DisplayLocationCode displayLocationCode = (DisplayLocationCode)(-1);
		private int userSegmentId = -1;
		private List<BannerItem> bannerItemList = new List<BannerItem>();
		private string memo = "";

		/// <summary>
		/// A shared sentinel with id -1; every caller gets the same instance.
		/// </summary>
		public static DocBanner INVALID;
		static DocBanner()
		{
			var x = new DocBanner();
			x.BannerId = -1;

			INVALID = x;
		}

		[XmlIgnore]
		public override int Id
		{
			get
			{
				return this.BannerId;
			}
		}

		/// <summary>
		/// Only the banner's own columns go into this row; the items and the memo are left out.
		/// </summary>
		[XmlIgnore]
		public DataBanner DataBanner
		{
			get
			{
				MonsterDash.Data.DataBanner dataBanner = new MonsterDash.Data.DataBanner();

				dataBanner.banner_id = this.BannerId;
				dataBanner.display_location = (int)(this.DisplayLocationCode);
				dataBanner.user_segment_id = this.UserSegmentId;

				//------------
				return dataBanner;
			}
		}

		[XmlIgnore]
		public List<DataBannerItem> DataBannerItemList
		{
			// Rebuilt on each read in item order from the current BannerId, so changing the id
			// changes every item row with it. An empty item list gives an empty list.
			get
			{
				var dataBannerItemList = new List<DataBannerItem>();

				this.bannerItemList.ForEach(bannerItem =>
					{
						var dataBannerItem = new MonsterDash.Data.DataBannerItem();

						dataBannerItem.banner_id = this.BannerId;
						dataBannerItem.slot_id = bannerItem.SlotId;
						dataBannerItem.model_id = bannerItem.ModelId;
						// The code goes into the row as its int value.
						dataBannerItem.trans_view = (int)(bannerItem.TransViewCode);
						dataBannerItem.trans_view_param = bannerItem.TransViewParam;

						dataBannerItemList.Add(dataBannerItem);
					}
				);

				return dataBannerItemList;
			}
		}

		// << 補助属性

		public int BannerId
		{
			set
			{
				this.bannerId = value;
				this.modified = true;
			}
			get
			{
				return this.bannerId;
			}
		}

		public DisplayLocationCode DisplayLocationCode
		{
			get { return displayLocationCode; }
			set 
			{
                displayLocationCode = value;
                this.modified = true;
            }
		}

		public int UserSegmentId
		{
			get { return userSegmentId; }
			set 
			{
                userSegmentId = value;
                this.modified = true;
            }
		}

		/// <summary>
		/// Only assigning a new list raises the modified flag; adding, removing or editing items in
		/// the current list does not.
		/// </summary>
		public List<BannerItem> BannerItemList
		{
			get { return this.bannerItemList; }
			set
			{
				this.bannerItemList = value;
				this.modified = true;
			}
		}

		public string Memo
		{

			get { return memo; }
			set
			{
				this.memo = value;
				this.modified = true;
			}
		}

		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return MonsterDash.Data.Validator.isValidId(this.BannerId);
			}
		}

		[XmlIgnore]
		public string DisplayLocationCodeName
		{
			get
			{
                // The display name comes from the code container for the tool's current language.
                var codeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var docCode = codeContainer.DisplayLocationCodeDictionary[this.DisplayLocationCode];
				var n = docCode.codeName;
				return n;
			}            
		}
		// >> 補助属性

		//--------------------------------------------------------------
		// << IComparable
		//--------------------------------------------------------------
		public int CompareTo(object obj)
		{
			// obj must be a DocBanner; null or another type leaves the cast null, and the member
			// access throws NullReferenceException.
			var docBanner = obj as DocBanner;
			return this.BannerId.CompareTo(docBanner.BannerId);
		}
		//--------------------------------------------------------------
		// >> IComparable
		//--------------------------------------------------------------


		//--------------------------------------------------------------
		// << ICoppy
		//--------------------------------------------------------------
		public object Clone()
		{
			var docBanner = new DocBanner();
			return DocBanner.Copy(this, docBanner);
		}

		public DocBanner Copy(DocBanner docBanner)
		{
			return DocBanner.Copy(docBanner, this);
		}

		public static DocBanner Copy(DocBanner src, DocBanner dst)
		{
			// Clone hands Util.Copy a fresh DocBanner as the destination, and the instance Copy
			// fills this one from the argument.
			return Util.Copy(src, dst);
		}
		//--------------------------------------------------------------
		// >> ICoppy
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << Objectのメソッドのオーバーライド
		//--------------------------------------------------------------
		public override string ToString()
		{
			if (this.IsValid == true)
			{
				// Ids below 1000 are zero-padded to four digits, so 42 gives "0042".
				return string.Format("{0:D4}", this.BannerId);
			}
			return "--------";
		}
		//--------------------------------------------------------------
		// >> Objectのメソッドのオーバーライド
		//--------------------------------------------------------------

		//--------------------------------------------------------------
		// << メソッド
		//--------------------------------------------------------------
		[Serializable]
		public class BannerItem
		{
			public int SlotId
			{
				get;
				set;
			}
			public int ModelId
			{
				get;
				set;
			}
			public TransViewCode TransViewCode
			{
				get;
				set;
			}
			public string TransViewParam
			{
				get;
				set;
			}
		}

		public static DocBanner Create(int bannerId)
		{
			// The new banner is flagged New, with an empty item list and -1 for the location and
			// the user segment.
			var docBanner = new DocBanner();

			docBanner.DataStatusCode = DataStatusCode.New;
			docBanner.BannerId = bannerId;

			return docBanner;
		}
		//--------------------------------------------------------------
		// >> メソッド
		//--------------------------------------------------------------
	}
}
