/*
 * Holds one medal shop item's name and description in one language, with the item id and name kept
 * in the id and name fields inherited from DocBaseText. DataMedalShopItemText turns it into a row
 * carrying the id, the language as an int, the name and the description. Texts sort by item id and
 * then by language, and Clone and both Copy overloads go through Util.Copy.
 */
using System;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMedalShopItemText : DocBaseText, ICloneable, IComparable
    {
        /// <summary>
        /// Placeholder with item id -1 and a language cast from -1.
        /// </summary>
        public static DocMedalShopItemText INVALID;
        static DocMedalShopItemText()
        {
            INVALID = new DocMedalShopItemText();
            DocMedalShopItemText docMedalShopItemText = new DocMedalShopItemText
            {
                MedalShopItemId = -1
                , LanguageCode = (LanguageCode)(-1)
            };
            INVALID = docMedalShopItemText;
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
        /// Fresh row on each read; Description comes from the base class.
        /// </summary>
        [XmlIgnore]
        public DataMedalShopItemText DataMedalShopItemText
        {
            get
            {
                DataMedalShopItemText dataMedalShopItemText = new DataMedalShopItemText
                {
                    medal_shop_item_id = MedalShopItemId
                    , language = (int)LanguageCode
                    , medal_shop_item_name = MedalShopItemName
                    , description = Description
                };
                return dataMedalShopItemText;
            }
        }

        /// <summary>
        /// Alias of the inherited _Id, which Id also returns.
        /// </summary>
        public Int32 MedalShopItemId
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// Alias of the inherited Name, so ToString and the data row read the same value.
        /// </summary>
        public String MedalShopItemName
        {
            get
            {
                return Name;
            }

            set
            {
                Name = value;
            }
        }

        [XmlIgnore]
        public Boolean IsValid
        {
            get
            {
                return Validator.isValidId(MedalShopItemId);
            }
        }

        /// <summary>
        /// Ties on item id fall to the LanguageCode comparison, so one item's texts group together,
        /// ordered by language.
        /// </summary>
        public int CompareTo(object obj)
        {
            DocMedalShopItemText docMedalShopItemText = obj as DocMedalShopItemText;

            int result = this.MedalShopItemId.CompareTo(docMedalShopItemText.MedalShopItemId);

            if (result == 0)
            {
                result = this.LanguageCode.CompareTo(docMedalShopItemText.LanguageCode);
            }

            return result;
        }

        public object Clone()
        {
            DocMedalShopItemText docMedalShopItemText = new DocMedalShopItemText();
            return Copy(this, docMedalShopItemText);
        }

        /// <summary>
        /// Copies the argument into this instance, not the other way round.
        /// </summary>
        public DocMedalShopItemText Copy(DocMedalShopItemText docMedalShopItemText)
        {
            return Copy(docMedalShopItemText, this);
        }

        public static DocMedalShopItemText Copy(DocMedalShopItemText src, DocMedalShopItemText dst)
        {
            return Util.Copy<DocMedalShopItemText>(src, dst);
        }

        /// <summary>
        /// Valid texts print the padded id and the name, so id 12 named "Egg" gives "0012 : Egg".
        /// </summary>
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:D4} : {1}", MedalShopItemId, MedalShopItemName);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// New texts are marked New.
        /// </summary>
        public static DocMedalShopItemText Create(Int32 medalShopItemId, LanguageCode languageCode)
        {
            DocMedalShopItemText docMedalShopItemText = new DocMedalShopItemText
            {
                DataStatusCode = DataStatusCode.New
                , MedalShopItemId = medalShopItemId
                , LanguageCode = languageCode
            };
            return docMedalShopItemText;
        }
    }
}
