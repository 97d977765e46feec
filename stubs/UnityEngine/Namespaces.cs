// The engine namespaces that the game's scripts import but do not use.
namespace UnityEngine.UI { }
namespace UnityEngine.Events { }
namespace UnityEngine.Networking { }
