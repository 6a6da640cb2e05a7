/*
 * Binds several code enums to WinForms controls for the editor. Day-of-week codes go to a
 * CheckedListBox, draw on the SDK-level CodeContainer and reject INVALID. All the other classes
 * pair a ComboBox with a MonsterDash enum and return the MonsterDashCodeContainer dictionary for
 * that enum. Each lookup happens at call time for Sdk.ToolDataContainer.LanguageCode, so the
 * returned entries always match the language in effect at that moment.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {

    public class DayOfWeekCodeCheckedListBoxProperty : DocCodeCheckedListBoxProperty<DayOfWeekCode> {
        public DayOfWeekCodeCheckedListBoxProperty(CheckedListBox checkedListBox) : base(checkedListBox) {
        }
        protected override Dictionary<DayOfWeekCode, Gallerex.Sdk.Codes.DocCode<DayOfWeekCode>> GetDocCodeDictionary(Predicate<DayOfWeekCode> match) {
            // Days of the week are SDK codes, so this uses CodeContainer rather than
            // MonsterDashCodeContainer, unlike the other classes here.
            var container = CodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.DayOfWeekCodeDictionary;
            return result;
        }
        protected override bool IsValid(DayOfWeekCode t) {
            // INVALID is the only DayOfWeekCode treated as not valid; every other day passes.
            return t != DayOfWeekCode.INVALID;
        }
    }

    /// <summary>
    /// Display location codes come from the MonsterDash container rather than the SDK one, matching
    /// the classes that follow.
    /// </summary>
    public class DisplayLocationCodeProperty : CodeProperty<DisplayLocationCode> {
        public DisplayLocationCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<DisplayLocationCode, Gallerex.Sdk.Codes.DocCode<DisplayLocationCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.DisplayLocationCodeDictionary;
            return result;
        }
    }

    public class EvolutionMaterialTypeCodeProperty : CodeProperty<EvolutionMaterialTypeCode> {
        public EvolutionMaterialTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        /// <summary>
        /// The container is resolved per call, so after a tool language change the next request
        /// returns the entries for the new language.
        /// </summary>
        protected override Dictionary<EvolutionMaterialTypeCode, Gallerex.Sdk.Codes.DocCode<EvolutionMaterialTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.EvolutionMaterialTypeCodeDictionary;
            return result;
        }
    }

    public class GachaTypeCodeProperty : CodeProperty<GachaTypeCode> {
        public GachaTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        /// <summary>
        /// Keys are the GachaTypeCode values, each mapped to its DocCode entry for the current
        /// language.
        /// </summary>
        protected override Dictionary<GachaTypeCode, Gallerex.Sdk.Codes.DocCode<GachaTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.GachaTypeCodeDictionary;
            return result;
        }
    }

    /// <summary>
    /// Landform effect types and landform pulse rates below are separate enums with separate
    /// dictionaries, so each combo holds only its own kind.
    /// </summary>
    public class LandformEffectTypeCodeProperty : CodeProperty<LandformEffectTypeCode> {
        public LandformEffectTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<LandformEffectTypeCode, Gallerex.Sdk.Codes.DocCode<LandformEffectTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.LandformEffectTypeCodeDictionary;
            return result;
        }
    }

    public class LandformPulseRateCodeProperty : CodeProperty<LandformPulseRateCode> {
        public LandformPulseRateCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<LandformPulseRateCode, Gallerex.Sdk.Codes.DocCode<LandformPulseRateCode>> GetDocCodeDictionary() {
            // The declared return type fixes the key enum, so the compiler rejects any other
            // container dictionary pasted here.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.LandformPulseRateCodeDictionary;
            return result;
        }
    }

    /// <summary>
    /// Leader skill effect targets and effect types are kept in separate dictionaries, the same
    /// split the action skill codes use.
    /// </summary>
    public class LeaderSkillEffectTargetCodeProperty : CodeProperty<LeaderSkillEffectTargetCode> {
        public LeaderSkillEffectTargetCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<LeaderSkillEffectTargetCode, Gallerex.Sdk.Codes.DocCode<LeaderSkillEffectTargetCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.LeaderSkillEffectTargetCodeDictionary;
            return result;
        }
    }

    public class LeaderSkillEffectTypeCodeProperty : CodeProperty<LeaderSkillEffectTypeCode> {
        public LeaderSkillEffectTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<LeaderSkillEffectTypeCode, Gallerex.Sdk.Codes.DocCode<LeaderSkillEffectTypeCode>> GetDocCodeDictionary() {
            // The dictionary is looked up for the tool language at the moment of the call and is
            // not cached in this class.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.LeaderSkillEffectTypeCodeDictionary;
            return result;
        }
    }

    /// <summary>
    /// Delivery types and mail types below are distinct enums, each with its own container
    /// dictionary.
    /// </summary>
    public class MailDeliveryTypeCodeProperty : CodeProperty<MailDeliveryTypeCode> {
        public MailDeliveryTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<MailDeliveryTypeCode, Gallerex.Sdk.Codes.DocCode<MailDeliveryTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.MailDeliveryTypeCodeDictionary;
            return result;
        }
    }

    public class MailTypeCodeProperty : CodeProperty<MailTypeCode> {
        public MailTypeCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<MailTypeCode, Gallerex.Sdk.Codes.DocCode<MailTypeCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            // Keys are the MailTypeCode values paired with their DocCode entries for the language
            // in effect.
            var result = container.MailTypeCodeDictionary;
            return result;
        }
    }

    public class MailEditorCategoryCodeProperty : CodeProperty<MailEditorCategoryCode> {
        public MailEditorCategoryCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        /// <summary>
        /// Looked up per call like its siblings, so a language switch takes effect on the next
        /// request.
        /// </summary>
        protected override Dictionary<MailEditorCategoryCode, Gallerex.Sdk.Codes.DocCode<MailEditorCategoryCode>> GetDocCodeDictionary() {
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.MailEditorCategoryCodeDictionary;
            return result;
        }
    }
}
