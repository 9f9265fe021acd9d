using UnityEngine;
using System.Collections;

/// <summary>
/// Lets a sprite be painted by tapping. Fills go into a private copy of its texture, which
/// ResetValue can restore.
/// </summary>
public class Coloring : MonoBehaviour {
    
	private Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	private Sprite originalSprite;
	private Vector2 rectPositionMin;
	public Color[] colorValue;
	private Color[] pix;

	// Use this for initialization
	void Start () {
		CreateSprite ();
		Vector3 pos = Camera.main.WorldToScreenPoint (transform.localPosition);
		// Bottom-left corner of the sprite in screen pixels, from its centre minus half of
		// getMWidth and getMHeight of the texture size. For example, a centre of (540, 960) with
		// results of 400 and 600 gives (340, 660).
		rectPositionMin = new Vector2 (pos.x - AppController.getMWidth (maskedSpriteTexture.width) / 2, pos.y - AppController.getMHeight (maskedSpriteTexture.height) / 2);
	}
	
	// Update is called once per frame
	void Update () {

		// Fills only while flood-fill mode is on.
		if (Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.isFloodFIll)
		{
			ShowParticles.ClickCall (transform.position);
			Position(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		}

	}

	/// <summary>
	/// Creates and assigns new sprite in this.
	/// The new texture is a copy of the original sprite's pixels, so it can be painted
	/// without changing the original texture
	/// </summary>
	public void CreateSprite() {
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		// ARGB32 without mipmaps. GetPixels needs the source texture to be readable, or it throws.
		maskedSpriteTexture = new Texture2D (width, height, TextureFormat.ARGB32, false);
		// pix keeps the unpainted pixels for ResetValue.
		pix = originalSprite.texture.GetPixels();
		maskedSpriteTexture.SetPixels (pix);
		maskedSpriteTexture.Apply ();
		// Same rect as the original, with a centred pivot and 100 pixels per unit.
		GetComponent<SpriteRenderer>().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100.0f);
	}

	private void Position(Vector2 touchPos) {
		// Tap offset from the sprite's bottom-left corner.
		Vector2 imagePos = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);

		// The tap must land inside the texture, because FloodFillArea does not bounds-check its
		// start point.
		maskedSpriteTexture.FloodFillArea (
			Mathf.RoundToInt (AppController.getRWidth (imagePos.x)),
			Mathf.RoundToInt (AppController.getRHeight (imagePos.y)), colorValue [AppController.paintColorSelected]);

		// Without Apply the new pixels never reach the GPU and the fill is not shown.
		maskedSpriteTexture.Apply ();
	}

	/// <summary>
	/// Restores the pixels saved by CreateSprite, so CreateSprite must run first.
	/// </summary>
	public void ResetValue()
	{
		maskedSpriteTexture.SetPixels (pix);
		maskedSpriteTexture.Apply ();
		GetComponent<SpriteRenderer>().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100.0f);
	}
}



/// <summary>
/// Queue-based scanline flood fills that work on the whole pixel array at once.
/// </summary>
public static class TextureExtension {
	/// <summary>
	/// Short coordinates keep queue entries small. Values above 32767 do not fit.
	/// </summary>
	public struct Point 
	{
		public short x;
		public short y;
		public Point(short aX, short aY)
		{
			this.x = aX;
			this.y = aY;
		}
		public Point(int aX, int aY) : this((short)aX, (short)aY)
		{

		}
	}

	/// <summary>
	/// Flood fills the area at the given position treating the conencted pixels
	/// with the same color as area and fills this area with the given color
	/// </summary>
	/// <param name="aTex">Tex.</param>
	/// <param name="aX">The x coordinate.</param>
	/// <param name="aY">The y coordinate.</param>
	/// <param name="aFillColor">A fill color.</param>
	public static void FloodFillArea(this Texture2D aTex, int aX, int aY, Color aFillColor)
	{
		int w = aTex.width;
		int h = aTex.height;
		Color[] colors = aTex.GetPixels();
		// The start pixel's colour defines the region. The index is x + y * width with row 0 at
		// the bottom, so (10, 3) on a 512 wide texture is 1546.
		Color targetColor = colors[aX + aY * w];
		System.Collections.Generic.Queue<Point> nodes = new System.Collections.Generic.Queue<Point>();
		nodes.Enqueue(new Point(aX, aY));
		while (nodes.Count > 0)
		{
			Point current = nodes.Dequeue();
			// Scans right from the point, painting until a pixel differs from the target or
			// already holds the fill colour.
			for (var i = current.x; i < w; i++)
			{
				Color C = colors[i + current.y * w];
				// The fill-colour check ends the scan at once when the target equals the fill, so
				// refilling a region with its own colour does nothing.
				if (C != targetColor || C == aFillColor)
					break;
				colors [i + current.y * w] = aFillColor;

				// Each painted pixel queues matching neighbours above and below. A duplicate entry
				// stops at once because its pixel is already painted.
				if (current.y + 1 < h)
				{
					C = colors[i + current.y * w + w];
					if (C == targetColor && C != aFillColor)
						nodes.Enqueue(new Point(i, current.y + 1));
				}
				if (current.y - 1 >= 0)
				{
					C = colors[i + current.y * w - w];
					if (C == targetColor && C != aFillColor)
						nodes.Enqueue(new Point(i, current.y - 1));
				}
			}
			// Then scans left from x - 1, so the start pixel is not handled twice.
			for (var i = current.x - 1; i >= 0; i--)
			{
				Color C = colors[i + current.y * w];
				if (C != targetColor || C == aFillColor)
					break;
				colors [i + current.y * w] = aFillColor;

				if (current.y + 1 < h)
				{
					C = colors[i + current.y * w + w];
					if (C == targetColor && C != aFillColor)
						nodes.Enqueue(new Point(i, current.y + 1));
				}
				if (current.y - 1 >= 0)
				{
					C = colors[i + current.y * w - w];
					if (C == targetColor && C != aFillColor)
						nodes.Enqueue(new Point(i, current.y - 1));
				}
			}
		}
		// Writes the pixels back without Apply, so callers must Apply.
		aTex.SetPixels(colors);
	}
	/// <summary>
	/// Flood fills the area at the given position treating the conencted pixels
	/// with the same color as area and fills this area with the given color
	/// </summary>
	/// <param name="aTex">Tex.</param>
	/// <param name="aX">The x coordinate.</param>
	/// <param name="aY">The y coordinate.</param>
	/// <param name="aFillColor">A fill color.</param>
	/// <param name="aBorderColor">A border color which is treated as "closed wall"</param>
	public static void FloodFillBorder(this Texture2D aTex, int aX, int aY, Color aFillColor, Color aBorderColor)
	{
		// Fills everything connected that is not the border colour, whatever colour it has.
		int w = aTex.width;
		int h = aTex.height;
		Color[] colors = aTex.GetPixels();
		// checkedPixels marks painted pixels, since the fill colour alone cannot tell them from
		// the rest here.
		byte[] checkedPixels = new byte[colors.Length];
		// Here targetColor is the wall colour, not the start colour.
		Color targetColor = aBorderColor;

		System.Collections.Generic.Queue<Point> nodes = new System.Collections.Generic.Queue<Point>();
		nodes.Enqueue(new Point(aX, aY));
		while (nodes.Count > 0)
		{
			Point current = nodes.Dequeue();
			for (var i = current.x; i < w; i++)
			{
				if (checkedPixels[i + current.y * w] > 0 || colors[i + current.y * w] == targetColor)
					break;
				colors [i + current.y * w] = aFillColor;
				checkedPixels[i + current.y * w] = 1;

				// Neighbours are queued only when not yet painted and not border.
				if (current.y + 1 < h && checkedPixels[i + current.y * w + w] == 0 && colors[i + current.y * w + w] != targetColor)
					nodes.Enqueue(new Point(i, current.y + 1));
				if (current.y - 1 >= 0 && checkedPixels[i + current.y * w - w] == 0 && colors[i + current.y * w - w] != targetColor)
					nodes.Enqueue(new Point(i, current.y - 1));
			}
			for (var i = current.x - 1; i >= 0; i--)
			{
				if (checkedPixels[i + current.y * w] > 0 || colors[i + current.y * w] == targetColor)
					break;
				colors [i + current.y * w] = aFillColor;
				checkedPixels[i + current.y * w] = 1;

				if (current.y + 1 < h && checkedPixels[i + current.y * w + w] == 0 && colors[i + current.y * w + w] != targetColor)
					nodes.Enqueue(new Point(i, current.y + 1));
				if (current.y - 1 >= 0 && checkedPixels[i + current.y * w - w] == 0 && colors[i + current.y * w - w] != targetColor)
					nodes.Enqueue(new Point(i, current.y - 1));
			}
		}
		aTex.SetPixels(colors);
	}
}
