// Stand-in for the Unity engine: the immediate-mode GUI, the UI image and the scene-management
// namespace that the scripts name.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Draws nothing: keeps the frame's draws, each rect with GUI.color at the call, until the next frame starts.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static readonly List<KeyValuePair<Rect, Color>> drawn = new List<KeyValuePair<Rect, Color>> ();

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add (new KeyValuePair<Rect, Color> (position, color));
		}
	}
}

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
