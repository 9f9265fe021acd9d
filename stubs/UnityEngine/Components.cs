// Stand-in for the Unity engine: renderers, sprites, textures, 2D colliders, animator, audio and
// particles. Nothing is drawn, heard or simulated; each keeps the state that the scripts read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public enum TextureFormat
	{
		ARGB32 = 5,
		RGBA32 = 4
	}

	public class Texture : Object
	{
	}

	/// <summary>Keeps real pixels: rows from the bottom, index x + y * width.</summary>
	public class Texture2D : Texture
	{
		static Texture2D white;
		Color[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this (width, height)
		{
		}

		/// <summary>A 4 x 4 texture, all white.</summary>
		public static Texture2D whiteTexture {
			get {
				if (white == null) {
					white = new Texture2D (4, 4);
					for (int i = 0; i < white.pixels.Length; i++)
						white.pixels [i] = Color.white;
				}
				return white;
			}
		}

		public Color[] GetPixels ()
		{
			return (Color[])pixels.Clone ();
		}

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					block [i + j * blockWidth] = pixels [x + i + (y + j) * width];
			return block;
		}

		public void SetPixels (Color[] colors)
		{
			System.Array.Copy (colors, pixels, pixels.Length);
		}

		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					pixels [x + i + (y + j) * width] = colors [i + j * blockWidth];
		}

		public Color GetPixel (int x, int y)
		{
			return pixels [Mathf.Clamp (x, 0, width - 1) + Mathf.Clamp (y, 0, height - 1) * width];
		}

		public void SetPixel (int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				pixels [x + y * width] = color;
		}

		public void Apply ()
		{
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture.name };
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset;

		internal virtual Vector2 Size { get { return Vector2.zero; } }

		/// <summary>From its transform: centred on the position plus offset, scaled, with no depth; empty when the collider is off.</summary>
		public Bounds bounds {
			get {
				if (!enabled || !gameObject.activeInHierarchy)
					return new Bounds ();
				Vector3 s = transform.lossyScale;
				Vector3 p = transform.position;
				return new Bounds (new Vector3 (p.x + offset.x * s.x, p.y + offset.y * s.y, p.z),
					new Vector3 (Mathf.Abs (Size.x * s.x), Mathf.Abs (Size.y * s.y), 0f));
			}
		}

		internal bool Holds (Vector2 point)
		{
			Bounds b = bounds;
			return enabled && gameObject.activeInHierarchy && point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1f, 1f);

		internal override Vector2 Size { get { return size; } }
	}

	public static class Physics2D
	{
		/// <summary>All enabled colliders on active objects that hold the point, lowest z first, then the oldest.</summary>
		public static Collider2D[] OverlapPointAll (Vector2 point)
		{
			List<Collider2D> hits = new List<Collider2D> ();
			foreach (GameObject g in Host.objects.ToArray ())
				foreach (Component c in g.components)
					if (c is Collider2D && !c.destroyed && ((Collider2D)c).Holds (point))
						hits.Add ((Collider2D)c);
			return hits.OrderBy (c => c.transform.position.z).ToArray ();
		}

		public static Collider2D OverlapPoint (Vector2 point)
		{
			Collider2D[] hits = OverlapPointAll (point);
			return hits.Length > 0 ? hits [0] : null;
		}
	}

	/// <summary>Keeps its parameters; it plays no clips, so their events come through SendMessage.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();
		public float speed = 1f;

		public void SetBool (string name, bool value)
		{
			parameters [name] = value;
		}

		public bool GetBool (string name)
		{
			bool v;
			return parameters.TryGetValue (name, out v) && v;
		}

		/// <summary>A trigger stays set until a state that uses it would consume it; here, until ResetTrigger.</summary>
		public void SetTrigger (string name)
		{
			parameters [name] = true;
		}

		public void ResetTrigger (string name)
		{
			parameters [name] = false;
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>No sound device: a clip plays for its length in game time, or until Stop when it loops.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		float startedAt = -1f;
		public AudioClip lastOneShot { get; private set; }

		public bool isPlaying {
			get { return startedAt >= 0f && clip != null && (loop || Time.time - startedAt < clip.length); }
		}

		public void Play ()
		{
			startedAt = Time.time;
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			lastOneShot = oneShot;
		}

		public void Stop ()
		{
			startedAt = -1f;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		/// <summary>A particle system comes with its renderer, as in Unity.</summary>
		internal override void Added ()
		{
			if (GetComponent<Renderer> () == null)
				gameObject.AddComponent<Renderer> ();
		}

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}
