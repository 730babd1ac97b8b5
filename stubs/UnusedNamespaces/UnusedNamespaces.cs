// Stand-in for outside namespaces that src/ names in a `using` but uses nothing from: EncryptionLibrary
// (AchivementAPIClass), Extensions (LobsterCookingScript), Models (GUIScript). Declared here, in the
// game's own assembly, an empty namespace is enough for the `using` to compile.
namespace EncryptionLibrary
{
}

namespace Extensions
{
}

namespace Models
{
}
