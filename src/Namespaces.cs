// Namespaces of the game that the files import and use nothing from.
namespace Gallerex.MonsterDash.Common { }
namespace Gallerex.MonsterDash.Database { }
