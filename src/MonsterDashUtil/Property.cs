/*
 * Small adapters between WinForms controls and editor values. DateTimeProperty passes a date
 * straight through to a DateTimePicker. The data status and platform combo properties take their
 * codes from the SDK-level CodeContainer rather than MonsterDashCodeContainer, looked up for the
 * current tool language.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Data;
using Gallerex.Sdk.Types;
using Gallerex.Sdk.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {
    public class DateTimeProperty {
        private DateTimePicker dateTimePicker;
        public DateTimeProperty(DateTimePicker dateTimePicker) {
            this.dateTimePicker = dateTimePicker;
        }
        /// <summary>
        /// Holds no copy of the value: each get and set goes straight to the picker. Setting a date
        /// outside the picker's MinDate–MaxDate range throws ArgumentOutOfRangeException.
        /// </summary>
        public DateTime DateTime {
            get {
                return dateTimePicker.Value;
            }
            set {
                dateTimePicker.Value = value;
            }
        }
    }

    public class DataStatusCodeProperty : CodeProperty<DataStatusCode> {
        public DataStatusCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<DataStatusCode, Gallerex.Sdk.Codes.DocCode<DataStatusCode>> GetDocCodeDictionary() {
            // Data status codes are SDK-wide, so they come from CodeContainer, and the lookup
            // happens per call to follow the current language.
            var container = CodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.DataStatusCodeDictionary;
            return result;
        }
    }

    public class PlatformCodeProperty : CodeProperty<PlatformCode> {
        public PlatformCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        /// <summary>
        /// This overload forwards a PlatformCode predicate to the base constructor as well as the
        /// ComboBox.
        /// </summary>
        public PlatformCodeProperty(ComboBox comboBox, Predicate<PlatformCode> match) : base(comboBox, match) {
        }
        protected override Dictionary<PlatformCode, Gallerex.Sdk.Codes.DocCode<PlatformCode>> GetDocCodeDictionary() {
            var container = CodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.PlatformCodeDictionary;
            return result;
        }
    }
}
