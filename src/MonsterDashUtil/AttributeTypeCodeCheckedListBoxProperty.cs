/*
 * Binds attribute type codes to a CheckedListBox. The codes come from the MonsterDashCodeContainer
 * for the current tool language, and INVALID is the only value rejected as not valid.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {

    public class AttributeTypeCodeCheckedListBoxProperty : DocCodeCheckedListBoxProperty<Gallerex.MonsterDash.Codes.AttributeTypeCode> {
        public AttributeTypeCodeCheckedListBoxProperty(CheckedListBox checkedListBox) : base(checkedListBox) {
        }
        protected override Dictionary<AttributeTypeCode, Gallerex.Sdk.Codes.DocCode<AttributeTypeCode>> GetDocCodeDictionary(Predicate<AttributeTypeCode> match) {
            // The container is looked up on every call, so a change of tool language takes effect
            // the next time the dictionary is requested.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.AttributeTypeCodeDictionary;
            return result;
        }
        protected override bool IsValid(AttributeTypeCode t) {
            // Any attribute type other than INVALID passes this check.
            return t != AttributeTypeCode.INVALID;
        }
    }
}
