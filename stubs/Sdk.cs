// Stands in for the SDK the library is written against (Gallerex.Sdk): the tool's shared state,
// and the SDK namespaces the files import without using anything from them.
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk
{
	/// <summary>
	/// The tool's current state. Its caller sets the language the editor shows.
	/// </summary>
	public static class ToolDataContainer
	{
		public static LanguageCode LanguageCode { get; set; } = LanguageCode.ja;
	}
}

namespace Gallerex.Sdk.Database { }
namespace Gallerex.Sdk.Maths { }
namespace Gallerex.Sdk.Data { }
namespace Gallerex.Sdk.Data.ActionData { }
namespace Gallerex.Sdk.Serialize { }
namespace Gallerex.Sdk.Generic { }
namespace Gallerex.Sdk.Log { }
namespace Gallerex.Sdk.Types { }
namespace Gallerex.Sdk.Type { }
