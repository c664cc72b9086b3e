/*
 * Stand-ins for the namespaces that scripts only import: Unity's UI and DOTween. A namespace is
 * seen by another assembly only through a type in it, so each holds one empty marker.
 */
namespace UnityEngine.UI
{
	internal static class Imported { }
}

namespace DG.Tweening
{
	internal static class Imported { }
}
