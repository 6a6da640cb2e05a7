/*
 * Fixed names shared by the editor: the master database, and the namespace, class prefix and
 * config class used for table mapping.
 */
namespace Gallerex.MonsterDash {
    public sealed class MonsterDashEditorConstants {
        public const string MASTER_DB_NAME = "md_master_db";
        public const string MAPPING_DATA_NAME_SPACE = "Gallerex.MonsterDash.Data";
        public const string MAPPING_DATA_PREFIX = "Data";

        public const string MAPPING_CONFIG_CLASS_NAME = "MonsterDashTableMappingConfig";
    }
}
