// Stand-in for the HOTween path package (not served by any registry): the scripts import its namespace
// but use none of its types. The path mover is hoMove.cs.
namespace Holoville.HOTween
{
	// A namespace only reaches another assembly through a type declared in it.
	class Namespace { }
}
