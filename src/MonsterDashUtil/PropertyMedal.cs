using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk.Util;
using System.Windows.Forms;

namespace Gallerex.MonsterDash.MonsterDashUtil {
}
