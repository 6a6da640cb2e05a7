/*
 * Each class here ties one WinForms ComboBox to one MonsterDash code enum by overriding
 * GetDocCodeDictionary from CodeProperty. Every override fetches the MonsterDashCodeContainer for
 * Sdk.ToolDataContainer.LanguageCode at call time and returns that container's dictionary for its
 * enum. The constructors only pass the ComboBox to the base class, so all other behaviour comes
 * from CodeProperty.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Util;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {
    public class ActionSkillBurstEffectCodeProperty : CodeProperty<ActionSkillBurstEffectCode> {
        public ActionSkillBurstEffectCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<ActionSkillBurstEffectCode, Gallerex.Sdk.Codes.DocCode<ActionSkillBurstEffectCode>> GetDocCodeDictionary() {
            // No container is kept in a field; looking it up per call means a change of tool
            // language is picked up on the next request.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.ActionSkillBurstEffectCodeDictionary;
            return result;
        }
    }

    public class ActionSkillSkillOrSwitchBlockCodeProperty : CodeProperty<ActionSkillSkillOrSwitchBlockCode> {
        public ActionSkillSkillOrSwitchBlockCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<ActionSkillSkillOrSwitchBlockCode, Gallerex.Sdk.Codes.DocCode<ActionSkillSkillOrSwitchBlockCode>> GetDocCodeDictionary() {
            // The return type pins the key enum. A dictionary keyed by a different enum would not
            // compile, so a copied override cannot quietly point at another code set.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.ActionSkillSkillOrSwitchBlockCodeDictionary;
            return result;
        }
    }

    public class ActionSkillEffectTargetCodeProperty : CodeProperty<ActionSkillEffectTargetCode> {
        public ActionSkillEffectTargetCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<ActionSkillEffectTargetCode, Gallerex.Sdk.Codes.DocCode<ActionSkillEffectTargetCode>> GetDocCodeDictionary() {
            // Keys are the ActionSkillEffectTargetCode values, each mapped to its DocCode entry
            // for the language in effect.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.ActionSkillEffectTargetCodeDictionary;
            return result;
        }
    }

    public class ActionSkillEffectTypeCodeProperty : CodeProperty<ActionSkillEffectTypeCode> {
        public ActionSkillEffectTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<ActionSkillEffectTypeCode, Gallerex.Sdk.Codes.DocCode<ActionSkillEffectTypeCode>> GetDocCodeDictionary() {
            // Effect types use a dictionary separate from the effect targets above, even though
            // both belong to action skills.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.ActionSkillEffectTypeCodeDictionary;
            return result;
        }
    }


    /// <summary>
    /// Combo-box counterpart of AttributeTypeCodeCheckedListBoxProperty. Both read the same
    /// AttributeTypeCodeDictionary, so the two controls work from the same codes for a given
    /// language.
    /// </summary>
    public class AttributeTypeCodeProperty : CodeProperty<AttributeTypeCode> {
        public AttributeTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<AttributeTypeCode, Gallerex.Sdk.Codes.DocCode<AttributeTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.AttributeTypeCodeDictionary;
            return result;
        }
    }

    public class CampaignTypeCodeProperty : CodeProperty<CampaignTypeCode> {
        public CampaignTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<CampaignTypeCode, Gallerex.Sdk.Codes.DocCode<CampaignTypeCode>> GetDocCodeDictionary() {
            // Campaign type entries are fetched for the language current at the time of the call,
            // not the one in effect when the combo was built.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.CampaignTypeCodeDictionary;
            return result;
        }
    }

    public class CheckPointItemEffectTypeCodeProperty : CodeProperty<CheckPointItemEffectTypeCode> {
        public CheckPointItemEffectTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        /// <summary>
        /// Keys are the CheckPointItemEffectTypeCode values, each paired with its DocCode entry for
        /// the current language.
        /// </summary>
        protected override Dictionary<CheckPointItemEffectTypeCode, Gallerex.Sdk.Codes.DocCode<CheckPointItemEffectTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.CheckPointItemEffectTypeCodeDictionary;
            return result;
        }
    }

    /// <summary>
    /// Uses its own enum and dictionary, separate from CheckPointItemEffectTypeCode above, so these
    /// two lists can differ in their members.
    /// </summary>
    public class CheckPointItemBombEffectTargetCodeProperty : CodeProperty<CheckPointItemBombEffectTargetCode> {
        public CheckPointItemBombEffectTargetCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<CheckPointItemBombEffectTargetCode, Gallerex.Sdk.Codes.DocCode<CheckPointItemBombEffectTargetCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.CheckPointItemBombEffectTargetCodeDictionary;
            return result;
        }
    }
}
