using UnityEngine;

/// <summary>
/// Fades the screen to a colour, drawn over the whole screen each frame, loads a level, then fades
/// back and removes itself. It lives across the load, and only one fade runs at a time.
/// </summary>
public class AutoFade : MonoBehaviour {

	private static AutoFade m_Instance;
	private int m_Level;
	private float m_FadeOutTime;
	private float m_FadeInTime;
	private bool m_Loaded;
	/// <summary>
	/// The colour over the screen; its alpha goes up to 1, then back to 0.
	/// </summary>
	public Color m_Color;

	public static void LoadLevel(int aLevelIndex, float aFadeOutTime, float aFadeInTime, Color aColor)
	{
		if (m_Instance)
			return;
		m_Instance = new GameObject ("AutoFade").AddComponent<AutoFade> ();
		DontDestroyOnLoad (m_Instance.gameObject);
		m_Instance.m_Level = aLevelIndex;
		m_Instance.m_FadeOutTime = aFadeOutTime;
		m_Instance.m_FadeInTime = aFadeInTime;
		m_Instance.m_Color = new Color (aColor.r, aColor.g, aColor.b, 0f);
	}

	void Update () {
		if (!m_Loaded) {
			m_Color.a = Mathf.Clamp01 (m_Color.a + Time.deltaTime / m_FadeOutTime);
			if (m_Color.a >= 1f) {
				m_Loaded = true;
				Application.LoadLevel (m_Level);
			}
		} else {
			m_Color.a = Mathf.Clamp01 (m_Color.a - Time.deltaTime / m_FadeInTime);
			if (m_Color.a <= 0f)
				Destroy (gameObject);
		}
	}

	void OnGUI () {
		GUI.color = m_Color;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
