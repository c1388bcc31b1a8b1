// Stand-in for the Unity engine's scene management namespace (no engine can be had here): the scripts
// import it but use none of its types.
namespace UnityEngine.SceneManagement
{
	// A namespace only reaches another assembly through a type declared in it.
	class Namespace { }
}
