/*
 * Binds medal shop item type codes to a ComboBox. The codes come from the MonsterDashCodeContainer
 * for the tool language in effect.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Util;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {
    public class MedalShopItemTypeCodeProperty : CodeProperty<MedalShopItemTypeCode> {
        public MedalShopItemTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<MedalShopItemTypeCode, Gallerex.Sdk.Codes.DocCode<MedalShopItemTypeCode>> GetDocCodeDictionary() {
            // The language is read at call time rather than stored, so a language switch applies
            // on the next call.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.MedalShopItemTypeCodeDictionary;
            return result;
        }
    }
}
