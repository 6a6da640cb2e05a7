/*
 * Holds one medal shop item: its id, a type code, an extension level, a medal cost, an extension
 * amount, a model id and a memo, with each setter raising the inherited modified flag. The MIN and
 * MAX constants give the ranges and seed the starting values, but no setter here checks them.
 * DataMedalShopItem turns the item into a row with the type code as an int, and
 * MedalShopItemTypeCodeName looks up the type's display name in the tool's current language.
 * Validity rests on the type code, not on the id.
 */
using System;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMedalShopItem : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// The fields below start at these MIN values.
        /// </summary>
        public const Int32 MIN_EXTENSION_LEVEL = 1;
        public const Int32 MAX_EXTENSION_LEVEL = 99;
        public const Int32 MIN_MEDAL = 1;
        public const Int32 MAX_MEDAL = 9999;
        public const Int32 MIN_EXTENSION = 1;
        public const Int32 MAX_EXTENSION = 9999;

        /// <summary>
        /// Placeholder with id -1; its type code also stays at the -1 default, which is what makes
        /// IsValid false for it.
        /// </summary>
        public static DocMedalShopItem INVALID;
        static DocMedalShopItem()
        {
            INVALID = new DocMedalShopItem();
            DocMedalShopItem docMedalShopItem = new DocMedalShopItem
            {
                MedalShopItemId = -1
            };
            INVALID = docMedalShopItem;
        }

        [XmlIgnore]
        public override int Id
        {
            get
            {
                return MedalShopItemId;
            }
        }

        /// <summary>
        /// Built anew on each read; Memo is left out of the row.
        /// </summary>
        [XmlIgnore]
        public DataMedalShopItem DataMedalShopItem
        {
            get
            {
                DataMedalShopItem dataMedalShopItem = new DataMedalShopItem
                {
                    medal_shop_item_id = MedalShopItemId
                    , medal_shop_item_type = (int)MedalShopItemTypeCode
                    , extension_level = ExtensionLevel
                    , medal = Medal
                    , extension = Extension
                    , model_id = ModelId
                };
                return dataMedalShopItem;
            }
        }

        private Int32 medalShopItemId = -1;
        public Int32 MedalShopItemId
        {
            get
            {
                return medalShopItemId;
            }

            set
            {
                medalShopItemId = value;
                modified = true;
            }
        }

        /// <summary>
        /// A value of -1 cast to the enum marks an unset type, and IsValid tests for exactly this
        /// value.
        /// </summary>
        private MedalShopItemTypeCode medalShopItemTypeCode = (MedalShopItemTypeCode)(-1);
        public MedalShopItemTypeCode MedalShopItemTypeCode
        {
            get
            {
                return medalShopItemTypeCode;
            }

            set
            {
                medalShopItemTypeCode = value;
                modified = true;
            }
        }

        private Int32 extensionLevel = MIN_EXTENSION_LEVEL;
        public Int32 ExtensionLevel
        {
            get
            {
                return extensionLevel;
            }

            set
            {
                extensionLevel = value;
                modified = true;
            }
        }

        private Int32 medal = MIN_MEDAL;
        public Int32 Medal
        {
            get
            {
                return medal;
            }

            set
            {
                medal = value;
                modified = true;
            }
        }

        private Int32 extension = MIN_EXTENSION;
        public Int32 Extension
        {
            get
            {
                return extension;
            }

            set
            {
                extension = value;
                modified = true;
            }
        }

        /// <summary>
        /// Stays -1 until set; Create does not set it.
        /// </summary>
        private Int32 modelId = -1;
        public Int32 ModelId
        {
            get
            {
                return modelId;
            }

            set
            {
                modelId = value;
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
        /// Tests the type code rather than the id, so an item with id -1 but a real type still
        /// counts as valid, and ToString then prints "-0001".
        /// </summary>
        [XmlIgnore]
        public Boolean IsValid
        {
            get
            {
                return ((int)MedalShopItemTypeCode != -1);
            }
        }

        /// <summary>
        /// Fetches the code container for ToolDataContainer.LanguageCode and indexes its dictionary
        /// by the current type code, with no check that the code is present.
        /// </summary>
        [XmlIgnore]
        public string MedalShopItemTypeCodeName
        {
            get
            {
                MonsterDashCodeContainer monsterDashCodeContainer = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                DocCode<MedalShopItemTypeCode> docCodeMedalShopItemTypeCode = monsterDashCodeContainer.MedalShopItemTypeCodeDictionary[MedalShopItemTypeCode];
                string codeName = docCodeMedalShopItemTypeCode.codeName;
                return codeName;
            }
        }

        public int CompareTo(object obj)
        {
            DocMedalShopItem docMedalShopItem = obj as DocMedalShopItem;

            return MedalShopItemId.CompareTo(docMedalShopItem.MedalShopItemId);
        }

        public object Clone()
        {
            DocMedalShopItem docMedalShopItem = new DocMedalShopItem();
            return Copy(this, docMedalShopItem);
        }

        /// <summary>
        /// Copies the argument into this instance, the opposite direction to Clone.
        /// </summary>
        public DocMedalShopItem Copy(DocMedalShopItem docMedalShopItem)
        {
            return Copy(docMedalShopItem, this);
        }

        public static DocMedalShopItem Copy(DocMedalShopItem src, DocMedalShopItem dst)
        {
            return Util.Copy<DocMedalShopItem>(src, dst);
        }

        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4}", MedalShopItemId);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// Sets status New, id, type and extension level; Medal and Extension keep their starting
        /// value 1 and ModelId stays -1.
        /// </summary>
        public static DocMedalShopItem Create(Int32 medalShopItemId, MedalShopItemTypeCode medalShopItemTypeCode, Int32 extensionLevel)
        {
            DocMedalShopItem docMedalShopItem = new DocMedalShopItem
            {
                DataStatusCode = DataStatusCode.New
                , MedalShopItemId = medalShopItemId
                , MedalShopItemTypeCode = medalShopItemTypeCode
                , ExtensionLevel = extensionLevel
            };
            return docMedalShopItem;
        }
    }
}
