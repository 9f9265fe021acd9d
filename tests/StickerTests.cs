/*
 * Exercises painting and sticker play: flood fill and the appearing white sheet, spawned stickers
 * that follow a drag, the remover that clears everything, page buttons that close through their
 * Animator, and a scroller held between bounds. The helpers build animated objects and tappable
 * buttons. The tests switch the shared AppController flags between steps to show which actions
 * each flag blocks.
 */
using UnityEngine;
using Xunit;

public class StickerTests
{
	/// <summary>
	/// An object with an Animator, so that closing sets its "up" bool and the later wait can see it
	/// deactivated.
	/// </summary>
	static Animator Animated (string name)
	{
		return Scene.Make (name).AddComponent<Animator> ();
	}

	/// <summary>
	/// A tappable button with a 1-unit collider and its own AudioSource.
	/// </summary>
	static T Button<T> (string name, float x, float y) where T : Component, new()
	{
		T button = Scene.Add<T> (name, x, y, 1f);
		button.gameObject.AddComponent<AudioSource> ();
		return button;
	}

	[Fact]
	public void SpawnedStickerDragsAndRemoverClearsPaintingSheetAndStickers ()
	{
		Scene.New ();
		Scene.Particles ();
		Scene.Sounds ();
		// The spawner copies this prefab into AppController.allItemsSpawn; the collider lets a
		// drag grab the copy.
		GameObject prefab = Host.Prefab ("Sticker");
		prefab.AddComponent<BoxCollider2D> ();
		prefab.AddComponent<safiDrag> ();
		spawnItem spawner = Button<spawnItem> ("Spawner", 2f, 4f);
		spawner.itemToBeSpawn = prefab;
		// At 100 pixels per unit, this 100x100 picture covers one unit around the origin, and
		// pixel (50,50) is its centre.
		Coloring painting = Scene.Picture<Coloring> ("Painting", Scene.Texture (100, 100, Color.white));
		painting.colorValue = new Color[] { Color.black };
		newColoring sheet = Scene.Picture<newColoring> ("Sheet", Scene.Texture (100, 100, Color.white), 0f, 3f);
		sheet.brushTexture = Scene.Texture (5, 5, Color.white);
		sheet.action = newColoring.ACTION.APPEAR;
		remover clear = Button<remover> ("Remover", -2f, -4f);
		clear.painting = painting;
		clear.whiteSheet = sheet;
		clear.paintbook = Animated ("Book").gameObject;
		Scene.Load ();
		// With flood fill on, tapping the painting fills it with colorValue[0], which is black
		// because Scene.New reset paintColorSelected to 0. Tapping the sheet with ACTION.APPEAR
		// makes its centre opaque.
		AppController.isFloodFIll = true;
		Scene.Tap (0f, 0f);
		Scene.Tap (0f, 3f);
		Assert.Equal (Color.black, painting.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (50, 50));
		Assert.Equal (1f, sheet.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (50, 50).a);

		spawner.itemSpawn ();
		GameObject sticker = (GameObject)AppController.allItemsSpawn [0];
		// Copies are placed at z -2.
		Assert.Equal (new Vector3 (0f, 0f, -2f), sticker.transform.position);
		// While flood fill is on, the drag must leave the sticker where it is.
		Scene.Drag (new Vector2 (0.1f, 0f), new Vector2 (1f, 1f));
		Assert.Equal (new Vector3 (0f, 0f, -2f), sticker.transform.position);
		AppController.isFloodFIll = false;
		// The sticker keeps its grab offset. The finger starts 0.1 right of its centre and ends at
		// (1.5,1), so the centre lands at (1.4,1).
		Scene.Drag (new Vector2 (0.1f, 0f), new Vector2 (1f, 1f), new Vector2 (1.5f, 1f));
		Assert.Equal (new Vector3 (1.4f, 1f, -2f), sticker.transform.position);

		// The remover destroys spawned stickers, whitens the painting, makes the sheet transparent
		// again, and raises the book, which is inactive after 1.1 s.
		Scene.Tap (-2f, -4f);
		Assert.False (sticker);
		Assert.Equal (Color.white, painting.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (50, 50));
		Assert.Equal (0f, sheet.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (50, 50).a);
		Assert.True (clear.paintbook.GetComponent<Animator> ().GetBool ("up"));
		Scene.Wait (1.1f);
		Assert.False (clear.paintbook.activeSelf);
		Assert.Empty (Host.Exceptions);
	}

	[Fact]
	public void ItemSwapsItsImageOnlyWhileNotPaintingAndNewPaintingLoadsAPicture ()
	{
		Scene.New ();
		Scene.Particles ();
		// A 50x50 picture gives a half-unit collider at (2,2).
		changeImage item = Scene.Picture<changeImage> ("Item", Scene.Texture (50, 50, Color.white), 2f, 2f);
		Sprite first = item.GetComponent<SpriteRenderer> ().sprite;
		item.secondImage = new Sprite ();
		Coloring painting = Scene.Picture<Coloring> ("Painting", Scene.Texture (100, 100, Color.white));
		newColoring sheet = Scene.Picture<newColoring> ("Sheet", Scene.Texture (100, 100, Color.white), 0f, 3f);
		sheet.brushTexture = Scene.Texture (5, 5, Color.white);
		Animator page = Animated ("Page");
		setNewPainting next = Button<setNewPainting> ("Next", -2f, -4f);
		next.transform.parent = page.transform;
		next.painting = painting.gameObject;
		next.whiteSheet = sheet;
		next.newPainting = Scene.Sprite (Scene.Texture (100, 100, Color.black));
		next.colorScroller = Scene.Make ("Colours");
		next.itemScroller = Scene.Make ("Items");
		next.colorScroller.SetActive (false);
		Scene.Load ();

		Scene.Tap (2f, 2f);
		Assert.Same (item.secondImage, item.GetComponent<SpriteRenderer> ().sprite);
		Scene.Tap (2f, 2f);
		Assert.Same (first, item.GetComponent<SpriteRenderer> ().sprite);
		// While ready to paint, a tap must not swap the image.
		AppController.isReadyToPaint = true;
		Scene.Tap (2f, 2f);
		Assert.Same (first, item.GetComponent<SpriteRenderer> ().sprite);

		// The new painting's black picture is copied into the painting. Colours are shown, items
		// hidden, and flood fill is set while ready-to-paint is cleared. The button's parent page
		// closes after 1.1 s.
		Scene.Tap (-2f, -4f);
		Assert.Equal (Color.black, painting.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (10, 10));
		Assert.True (next.colorScroller.activeSelf && !next.itemScroller.activeSelf);
		Assert.True (AppController.isFloodFIll && !AppController.isReadyToPaint);
		Scene.Wait (1.1f);
		Assert.False (page.gameObject.activeSelf);
	}

	[Fact]
	public void BookOpensAndClosesCrossClosesItsDialogAndScrollerPansBetweenItsBounds ()
	{
		Scene.New ();
		Scene.Particles ();
		openPaintingBook open = Button<openPaintingBook> ("Open", 2f, 4f);
		open.paintingBook = Animated ("Book").gameObject;
		open.paintingBook.SetActive (false);
		Animator dialog = Animated ("Dialog");
		Scene.Add<crossCliecked> ("Cross", -2f, 4f, 1f).transform.parent = dialog.transform;
		newscroller scroller = Scene.Add<newscroller> ("Scroller", 0f, -3f);
		scroller.panSpeed = 10f;
		scroller.left = -1f;
		scroller.right = 1f;
		scroller.incrementValue = 100f;
		Scene.Load ();

		Scene.Tap (2f, 4f);
		Assert.True (open.paintingBook.activeSelf);
		// A second tap closes the book: it sets "up" and the book is inactive after the animation
		// wait.
		Scene.Tap (2f, 4f);
		Assert.True (open.paintingBook.GetComponent<Animator> ().GetBool ("up"));
		Scene.Wait (1.1f);
		Assert.False (open.paintingBook.activeSelf);

		AppController.isDialogue = true;
		// The cross's 1-unit collider at x -2 spans -2.5 to -1.5, so a tap at x -1 misses it and
		// the dialogue stays flagged.
		Scene.Tap (-1f, 4f);
		Assert.True (AppController.isDialogue);
		Scene.Tap (-2f, 4f);
		Assert.False (AppController.isDialogue);
		Scene.Wait (1.1f);
		Assert.False (dialog.gameObject.activeSelf);

		// The scroller has no collider, so drags anywhere pan it. It moves against the finger and
		// is clamped to left and right: a 2-unit drag right ends at -1, a small drag left stays
		// inside, and a long drag left ends at 1.
		Scene.Drag (new Vector2 (0f, -4f), new Vector2 (1f, -4f), new Vector2 (2f, -4f));
		Assert.Equal (-1f, scroller.transform.position.x);
		Scene.Drag (new Vector2 (0f, -4f), new Vector2 (-0.2f, -4f));
		Assert.True (scroller.transform.position.x > -1f && scroller.transform.position.x < 1f);
		Scene.Drag (new Vector2 (0f, -4f), new Vector2 (-2f, -4f), new Vector2 (-2.5f, -4f));
		Assert.Equal (1f, scroller.transform.position.x);
	}
}
