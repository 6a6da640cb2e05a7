/*
 * Holds one item shop's editable record: its id, a memo and the goods sold in numbered slots, each
 * priced in gold, crystal or medals. Every setter raises the inherited modified flag, so replacing
 * the whole goods list is tracked but edits made inside that list are not. DataItemShopGoodsList
 * flattens the goods into row objects stamped with the shop id and a payment type, which each
 * goods entry derives from whichever of its prices is positive. Clone and both Copy overloads go
 * through the static Copy, which hands the work to Util.Copy.
 */
using System;
using System.Collections.Generic;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocItemShop : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Shared placeholder whose ItemShopId is -1, built once by the static constructor when the
        /// type is first used.
        /// </summary>
        public static DocItemShop INVALID;
        static DocItemShop()
        {
            INVALID = new DocItemShop();
            DocItemShop docItemShop = new DocItemShop
            {
                ItemShopId = -1
            };
            INVALID = docItemShop;
        }

        [XmlIgnore]
        public override int Id
        {
            get
            {
                return ItemShopId;
            }
        }

        /// <summary>
        /// Rebuilt on every read, so the returned rows are detached snapshots: changing them has no
        /// effect on this document, and an empty goods list yields an empty list. For example,
        /// goods in slot 2 with Gold 0 and Crystal 30, in shop 5, become a row with item_shop_id 5,
        /// slot_id 2 and payment_type (int)PaymentTypeCode.CRYSTAL.
        /// </summary>
        [XmlIgnore]
        public List<DataItemShopGoods> DataItemShopGoodsList
        {
            get
            {
                List<DataItemShopGoods> dataItemShopGoodsList = new List<DataItemShopGoods>();

                this.ItemShopGoodsList.ForEach(itemShopGoods =>
                {
                    DataItemShopGoods dataItemShopGoods = new DataItemShopGoods
                    {
                        item_shop_id = ItemShopId
                        , slot_id = itemShopGoods.SlotId
                        , item_id = itemShopGoods.ItemId
                        , num_item = itemShopGoods.NumItem
                        , gold = itemShopGoods.Gold
                        , crystal = itemShopGoods.Crystal
                        , medal = itemShopGoods.Medal
                        , payment_type = (int)itemShopGoods.PaymentTypeCode
                    };
                    dataItemShopGoodsList.Add(dataItemShopGoods);
                });

                return dataItemShopGoodsList;
            }
        }

        /// <summary>
        /// Starts at -1, the same id INVALID uses, until a caller or Create sets a real one.
        /// </summary>
        private Int32 itemShopId = -1;
        public Int32 ItemShopId
        {
            get
            {
                return itemShopId;
            }

            set
            {
                itemShopId = value;
                modified = true;
            }
        }

        private List<ItemShopGoods> itemShopGoodsList = new List<ItemShopGoods>();
        /// <summary>
        /// Only assigning a new list passes through this setter, so Add or Remove on the existing
        /// list leaves the modified flag as it was.
        /// </summary>
        public List<ItemShopGoods> ItemShopGoodsList
        {
            get
            {
                return itemShopGoodsList;
            }

            set
            {
                itemShopGoodsList = value;
                modified = true;
            }
        }

        private String memo = "";
        public String Memo
        {
            get
            {
                return memo;
            }

            set
            {
                memo = value;
                modified = true;
            }
        }

        /// <summary>
        /// Depends only on whether the id passes Validator.isValidId; the goods and memo play no
        /// part.
        /// </summary>
        [XmlIgnore]
        public Boolean IsValid
        {
            get
            {
                return Validator.isValidId(ItemShopId);
            }
        }

        public int CompareTo(object obj)
        {
            DocItemShop docItemShop = obj as DocItemShop;

            return ItemShopId.CompareTo(docItemShop.ItemShopId);
        }

        public object Clone()
        {
            DocItemShop docItemShop = new DocItemShop();
            return Copy(this, docItemShop);
        }

        /// <summary>
        /// Copies the argument into this instance, the reverse direction of Clone.
        /// </summary>
        public DocItemShop Copy(DocItemShop docItemShop)
        {
            return Copy(docItemShop, this);
        }

        public static DocItemShop Copy(DocItemShop src, DocItemShop dst)
        {
            return Util.Copy<DocItemShop>(src, dst);
        }

        /// <summary>
        /// Valid ids are zero-padded to at least four digits, so 7 prints as "0007" and 12345 stays
        /// "12345"; anything else prints as dashes.
        /// </summary>
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4}", ItemShopId);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// Marks the document New; setting ItemShopId in the initializer also raises the modified
        /// flag.
        /// </summary>
        public static DocItemShop Create(Int32 ItemShopId)
        {
            DocItemShop docItemShop = new DocItemShop
            {
                DataStatusCode = DataStatusCode.New
                ,
                ItemShopId = ItemShopId
            };
            return docItemShop;
        }

        [Serializable]
        public class ItemShopGoods
        {
            public Int32 SlotId { get; set; }
            public Int32 ItemId { get; set; }
            public Int32 NumItem { get; set; }
            public Int32 Gold { get; set; }
            public Int32 Crystal { get; set; }
            public Int32 Medal { get; set; }

            /// <summary>
            /// Takes the first positive price in the order gold, crystal, medal, so Gold 0, Crystal
            /// 50 and Medal 10 reports CRYSTAL; when none is above zero it reports INVALID.
            /// </summary>
            [XmlIgnore]
            public PaymentTypeCode PaymentTypeCode
            {
                get
                {
                    if (Gold > 0)
                    {
                        return PaymentTypeCode.GOLD;
                    }
                    else if (Crystal > 0)
                    {
                        return PaymentTypeCode.CRYSTAL;
                    }
                    else if (Medal > 0)
                    {
                        return PaymentTypeCode.MEDAL;
                    }
                    else
                    {
                        return PaymentTypeCode.INVALID;
                    }
                }
            }
        }
    }
}
