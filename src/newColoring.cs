/*
 * Reveals or erases a sprite through a brush mask on a runtime copy of its texture. Awake caches
 * the brush pixels and builds maskedSpriteTexture, fully transparent for APPEAR and an opaque copy
 * for DISAPPEAR. It puts that texture on the renderer and computes rectPositionMin, the
 * screen-pixel lower-left corner of the sprite. Update hit-tests the pointer against this
 * collider. CLICK mode paints once per touch, and DRAG mode paints along the line between
 * successive pointer positions so fast strokes leave no gaps.
 */
using UnityEngine;
using UnityEngine.UI;

public class newColoring : MonoBehaviour {

	public Texture2D brushTexture;

	public GameObject activator;

	public enum ACTION
	{
		APPEAR,
		DISAPPEAR
	};

	public ACTION action = ACTION.DISAPPEAR;

	public enum WORK_ON
	{
		CLICK,
		DRAG
	};

	public WORK_ON workOn = WORK_ON.CLICK;

	public int stepSize = 1;

	//for normal resizing
	private Sprite originalSprite;
	public Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;

	private Color colorPixel;
	private Color maskPixel;
	private Color color = new Color (0, 0, 0, 0);
	private Vector2 rectPositionMin;
	private Vector2 touchPos;
	private Color spritecolor;
	private float newAlphaVelue;
	private Texture2D spriteTexture;
	public bool isColor;
	public Color[] colorValue;




	private Vector3 lastTouchMovePosition;
	private bool started = false;

	private Color[] brushTextureColor1D;
	private Color[,] brushTextureColor;

	private Color maskColor;
	private bool isMaskColor = false;
	private bool detected;

	void Awake ()
	{

		originalSpriteTexture = GetComponent<SpriteRenderer> ().sprite.texture;
		spriteTexture = GetComponent<SpriteRenderer> ().sprite.texture;
		brushTextureColor1D = brushTexture.GetPixels();

		brushTextureColor = new Color[brushTexture.width,  brushTexture.height];

		for (int z = 0; z < brushTexture.height; z++)
		{				
			for (int i = 0; i < brushTexture.width; i++)
			{
				// Brush pixels are indexed [x, y]. GetPixels returns rows bottom to top, so for a
				// brush 4 wide, pixel (1, 2) comes from index 2 * 4 + 1 = 9.
				brushTextureColor[i,z] = brushTextureColor1D[z * brushTexture.width + i ];
			}
		}

	

		//for normal resizing
		CreateDummySprite ();

		//for rect region calculation
		Vector3 v3ScreenPos =Camera.main.WorldToScreenPoint(transform.localPosition);
		// Half the converted sprite size is subtracted from its screen centre to get the corner
		// that PaintIt subtracts from every point.
		rectPositionMin = new Vector2(v3ScreenPos.x - (AppController.getMWidth(maskedSpriteTexture.width)) / 2, v3ScreenPos.y - (AppController.getMHeight(maskedSpriteTexture.height)) / 2);



		//for checking what action
		switch (action)
		{
		case ACTION.APPEAR:
			// This is the alpha that the DISAPPEAR branches write under opaque brush pixels.
			newAlphaVelue = 1f;
			break;
		case ACTION.DISAPPEAR:
			newAlphaVelue = 0;
			break;
		}



	}

	public void CreateDummySprite ()
	{
		//making mask also need the np image, cuz it replaces the texture and so does niot keep it in memory other wise it will generate a blank spirite!
		originalSprite = GetComponent<SpriteRenderer> ().sprite;

		int width = originalSpriteTexture.width;
		int height =  originalSpriteTexture.height;
		// The copy has the source's size and is RGBA32 without mipmaps, so SetPixels can edit it;
		// GetPixels on the source needs a readable texture.
		maskedSpriteTexture = new Texture2D(width, height, TextureFormat.RGBA32, false);
		Color[] fillColor = originalSprite.texture.GetPixels(0, 0, width, height);

		// For APPEAR every pixel keeps its colour but gets alpha 0, so the sprite starts invisible
		// and painting restores it.
		if (action == ACTION.APPEAR) {
			for (int i = 0; i < fillColor.Length; i++) {
				fillColor [i].a = 0;

			}
		}

		maskedSpriteTexture.SetPixels(fillColor);
		maskedSpriteTexture.Apply();

		// The new sprite uses the original sprite rect, a centred pivot and 100 pixels per unit.
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}

	void Update ()
	{
			if (Utility.isTouched ()) {
				touchPos = Utility.getPositionVector2 ();
				// detected limits CLICK mode to one paint per touch; it clears on release or when
				// nothing is touched.
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected) {
					Collider2D[] hitColliders = Physics2D.OverlapPointAll (touchPos);
					for (int x = 0; x < hitColliders.Length; x++) {
						// Hit testing uses touchPos, but painting uses Input.mousePosition, which
						// is in screen pixels like rectPositionMin.
						if (hitColliders [x] == GetComponent<Collider2D> ()) {
						Debug.Log ("I found you" + transform.name);
							PaintIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
							detected = true;
							break;
						}
				}

				} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {
					Collider2D[] hitColliders = Physics2D.OverlapPointAll (touchPos);
					for (int x = 0; x < hitColliders.Length; x++) {
						if (hitColliders [x] == GetComponent<Collider2D> () && AppController.isReadyToPaint) {
							if (started) {
								float slopeB = Input.mousePosition.y - lastTouchMovePosition.y;
								float slopeA = Input.mousePosition.x - lastTouchMovePosition.x;

								// Float division by zero yields infinity or NaN instead of an
								// exception; the vertical case is tested next and does not use the
								// slope.
								float slopeOfLine = slopeB / slopeA;
								float yinteceptOfLine = Input.mousePosition.y - slopeOfLine * Input.mousePosition.x;
								// Vertical stroke: the points are ordered bottom to top, and y
								// advances by stepSize with x fixed.
								if (slopeA == 0) {
									float startPoint = lastTouchMovePosition.x;
									float startPointY = lastTouchMovePosition.y;

									float endPoint = Input.mousePosition.x;
									float endPointY = Input.mousePosition.y;
									if (startPointY > endPointY) {
										endPoint = lastTouchMovePosition.x;
										endPointY = lastTouchMovePosition.y;
										startPoint = Input.mousePosition.x;
										startPointY = Input.mousePosition.y;
									}	
								
									PaintIt (new Vector2 (startPoint, startPointY));
									float newY = startPoint;

									for (int i = (int)startPointY + stepSize; i <= (int)endPointY; i += stepSize) {
										PaintIt (new Vector2 (newY, i));
									}
								} else if (slopeOfLine > -1 && slopeOfLine < 1) {
									float startPoint = lastTouchMovePosition.x;
									float startPointY = lastTouchMovePosition.y;

									float endPoint = Input.mousePosition.x;
									float endPointY = Input.mousePosition.y;



									if (startPoint > endPoint) {
										endPoint = lastTouchMovePosition.x;
										endPointY = lastTouchMovePosition.y;
										startPoint = Input.mousePosition.x;
										startPointY = Input.mousePosition.y;
									}

									PaintIt (new Vector2 (startPoint, startPointY));


								
									float newY = startPointY;
									for (int i = (int)startPoint + stepSize; i <= (int)endPoint; i += stepSize) {
										newY = slopeOfLine * i + yinteceptOfLine;
									
										PaintIt (new Vector2 (i, newY));
									}

								} else {
									float startPoint = lastTouchMovePosition.x;
									float startPointY = lastTouchMovePosition.y;

									float endPoint = Input.mousePosition.x;
									float endPointY = Input.mousePosition.y;
									if (startPointY > endPointY) {
										endPoint = lastTouchMovePosition.x;
										endPointY = lastTouchMovePosition.y;
										startPoint = Input.mousePosition.x;
										startPointY = Input.mousePosition.y;
									}	



									PaintIt (new Vector2 (startPoint, startPointY));
								

									float newX = startPoint;
									for (int i = (int)startPointY + stepSize; i <= (int)endPointY; i += stepSize) {
										newX += (1.0f/slopeOfLine) * stepSize;
								
										PaintIt (new Vector2 (newX, i));
									}
								}
								// The end point becomes the start of the next segment.
								lastTouchMovePosition = Input.mousePosition;
								maskedSpriteTexture.Apply();
							} else {
								// The first moved frame of a stroke only paints a point and
								// records where the line starts.
								started = true;
								lastTouchMovePosition = Input.mousePosition;
								PaintIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
							}

							detected = true;
						

							break;
						}
					}



				} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {

					if (detected ) {
 // Clearing started keeps the next stroke from being joined to the last point of this one.
 started = false;
 
					detected = false;
					}
				}





			} else {
			detected = false;
		}
	}


	//for clicking
	private void PaintIt (Vector2 touchPos)
	{
		switch (action)
		{
			case ACTION.APPEAR:




			// Brush box in texture pixels; UL is the lower-left corner, BR_X and BR_Y the upper-right.
			Vector2 newTouchPos = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
				Vector2 UL = new Vector2(AppController.getRWidth(newTouchPos.x) - brushTexture.width / 2, AppController.getRHeight(newTouchPos.y) - brushTexture.height / 2);

			int UL_X = Mathf.RoundToInt(UL.x);
			int UL_Y = Mathf.RoundToInt(UL.y);
			int BR_X = UL_X + brushTexture.width;
			int BR_Y = UL_Y + brushTexture.height;


			// Clamps the box to the texture: X and Y become max(corner, 0), and W and H become
			// min(far edge, texture size). With a 32-pixel brush and UL_X = -10, X = 0 and BR_X =
			// 22, so W = 22. X2 = 10 is the offset into the brush and W2 = 22 the width of the
			// block.
			int X = Mathf.Clamp(UL_X, 0, UL_X);
			int Y = Mathf.Clamp(UL_Y, 0, UL_Y);
			int W = Mathf.Clamp(BR_X, BR_X, originalSpriteTexture.width);
			int H = Mathf.Clamp(BR_Y, BR_Y, originalSpriteTexture.height);

			int X2 = X - UL_X;
			int Y2 = Y - UL_Y;
			int W2 = W - X;
			int H2 = H - Y;



			Color[] spriteInfo = new Color[W2 * H2];
				// isColor fills the block with the colour at AppController.paintColorSelected
				// instead of the original pixels.
				if(!isColor)
				{
					spriteInfo = originalSpriteTexture.GetPixels(X, Y, W2, H2);
				}
				else
				{
					for(int i = 0; i < spriteInfo.Length; i++)
					{
						spriteInfo[i] = colorValue[AppController.paintColorSelected];
					}

				}
				
			Color[] maskpixels = maskedSpriteTexture.GetPixels(X, Y, W2, H2);	
				Color[] maskinput = brushTexture.GetPixels (X2, Y2, W2, H2);



			// Brush pixels with alpha exactly 0 keep the current mask pixel; any other alpha
			// copies the new pixel in full.
			for (int i = 0; i < spriteInfo.Length; i++) {if (maskinput [i].a == 0) {spriteInfo [i] = maskpixels [i]; }}


			maskedSpriteTexture.SetPixels (X, Y, W2, H2, spriteInfo);
			// Apply uploads the edited pixels so the sprite shows them.
			maskedSpriteTexture.Apply ();

			break;
		case ACTION.DISAPPEAR:
			newTouchPos = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < brushTexture.width; i++)
			{
				for (int j = 0; j < brushTexture.height; j++)
				{
						Vector2 positionToBeEaten = new Vector2(AppController.getRWidth(newTouchPos.x) - brushTexture.width / 2 + i, AppController.getRHeight(newTouchPos.y) - brushTexture.height / 2 + j);
					// Only fully opaque brush pixels whose target lies strictly inside the texture
					// are changed; coordinates are rounded up with CeilToInt.
					if (brushTexture.GetPixel(i, j).a == 1 && positionToBeEaten.x < maskedSpriteTexture.width && positionToBeEaten.x > 0 && positionToBeEaten.y < maskedSpriteTexture.height && positionToBeEaten.y > 0)
					{
						// isMaskColor writes maskColor instead of the existing pixel colour.
						if (!isMaskColor) {
							colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y));
						} else {
							colorPixel = maskColor;
						}
						// Pixels that already have the target alpha are not rewritten.
						if ( colorPixel.a != newAlphaVelue)
						{
							colorPixel.a = newAlphaVelue;
							maskedSpriteTexture.SetPixel(Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y), colorPixel);
						}
					}
				}
			}maskedSpriteTexture.Apply();
			break;

		}
			
	}
	/// <summary>
	/// Walks the brush pixel by pixel like PaintIt's DISAPPEAR branch. Its APPEAR branch copies
	/// original-texture pixels under opaque texels of the cached brushTextureColor array instead of
	/// copying a block.
	/// </summary>
	private void EatIt (Vector2 touchPos)
	{
		switch (action)
		{
		case ACTION.APPEAR:
			Vector2 newTouchPos = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < brushTexture.width; i++)
			{
				for (int j = 0; j < brushTexture.height; j++)
				{
					Vector2 positionToBeEaten = new Vector2(AppController.getRWidth(newTouchPos.x) - brushTexture.width / 2 + i, AppController.getRHeight(newTouchPos.y) - brushTexture.height / 2 + j);
					if(brushTextureColor[i,j].a == 1 && positionToBeEaten.x < maskedSpriteTexture.width && positionToBeEaten.x > 0 && positionToBeEaten.y < maskedSpriteTexture.height && positionToBeEaten.y > 0)
					{
						if (!isMaskColor) {
							colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y));
							maskPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y));
						} else {
							colorPixel = maskColor;
						}
						maskedSpriteTexture.SetPixel(Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y), colorPixel);
					}
				}
			}maskedSpriteTexture.Apply();
			break;
		case ACTION.DISAPPEAR:
			newTouchPos = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < brushTexture.width; i++)
			{
				for (int j = 0; j < brushTexture.height; j++)
				{
					Vector2 positionToBeEaten = new Vector2(AppController.getRWidth(newTouchPos.x) - brushTexture.width / 2 + i, AppController.getRHeight(newTouchPos.y) - brushTexture.height / 2 + j);
					if (brushTexture.GetPixel(i, j).a == 1 && positionToBeEaten.x < maskedSpriteTexture.width && positionToBeEaten.x > 0 && positionToBeEaten.y < maskedSpriteTexture.height && positionToBeEaten.y > 0)
					{
						if (!isMaskColor) {
							colorPixel = maskedSpriteTexture.GetPixel (Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y));
						} else {
							colorPixel = maskColor;
						}
						if ( colorPixel.a != newAlphaVelue)
						{
							colorPixel.a = newAlphaVelue;
							maskedSpriteTexture.SetPixel(Mathf.CeilToInt (positionToBeEaten.x), Mathf.CeilToInt (positionToBeEaten.y), colorPixel);
						}
					}
				}
			}maskedSpriteTexture.Apply();
			break;

		}

	}



	/// <summary>
	/// Re-reads the texture of the sprite now on the renderer into spriteTexture and
	/// originalSpriteTexture, which changes the source PaintIt copies from; maskedSpriteTexture and
	/// rectPositionMin are not rebuilt.
	/// </summary>
	public void changeTexture()
	{
		spriteTexture = GetComponent<SpriteRenderer> ().sprite.texture;
		Debug.Log (spriteTexture.name);
	originalSpriteTexture = GetComponent<SpriteRenderer> ().sprite.texture;



	}

}
