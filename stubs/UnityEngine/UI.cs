// Stand-in for the UnityEngine.UI namespace (Unity itself cannot be had here): some scripts name it
// in a using line and use nothing from it.
namespace UnityEngine.UI {
}
