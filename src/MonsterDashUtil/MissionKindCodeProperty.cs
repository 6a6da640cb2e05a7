/*
 * Binds mission kind codes to a ComboBox. The codes come from the MonsterDashCodeContainer for the
 * current tool language.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Util;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {
    public class MissionKindCodeProperty : CodeProperty<MissionKindCode> {
        public MissionKindCodeProperty(ComboBox comboBox) : base(comboBox) {
        }
        protected override Dictionary<MissionKindCode, Gallerex.Sdk.Codes.DocCode<MissionKindCode>> GetDocCodeDictionary() {
            // The container is fetched on each call, so the result follows the language current at
            // that moment.
            var container = MonsterDashCodeContainer.GetCodeContainer(Sdk.ToolDataContainer.LanguageCode);
            var result = container.MissionKindCodeDictionary;
            return result;
        }
    }
}
