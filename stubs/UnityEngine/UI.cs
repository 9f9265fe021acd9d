// Stand-in for the Unity engine: the UI image and the scene-management namespace that the scripts name.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Named by a script's using directive; the scripts load levels through Application.</summary>
	public static class SceneManager
	{
	}
}
