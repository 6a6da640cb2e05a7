// Stands in for the SDK's table mapping (Gallerex.Sdk.Rdb): for each exported row type, its
// table name, its data name and its key columns.
using System.Collections.Generic;

namespace Gallerex.Sdk.Rdb
{
	public class TableMappingConfig
	{
		public Dictionary<System.Type, string> TableDictionary { get; } = new Dictionary<System.Type, string>();
		public Dictionary<System.Type, string> DataNameDictionary { get; } = new Dictionary<System.Type, string>();
		public Dictionary<System.Type, List<string>> PrimaryKeyListDictionary { get; } = new Dictionary<System.Type, List<string>>();
	}
}
