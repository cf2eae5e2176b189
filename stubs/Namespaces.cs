// Remplaçant de Unity : des espaces de noms seulement nommés.
namespace UnityEngine.UIElements { }
namespace UnityEngine.Serialization { }
