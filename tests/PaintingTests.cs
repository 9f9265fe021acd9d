/*
 * Checks both painting modes. Flood fill on a Coloring picture covers the tap-to-pixel mapping,
 * the FloodFillArea and FloodFillBorder texture methods, and the magic stick's colour cycle. Brush
 * painting on a newColoring sheet reveals or erases the brush shape on a tap or along a drag, and
 * a colour button cycles between fill and two brush sizes.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class FloodFillTests
{
	static readonly Color blue = new Color (0f, 0f, 1f), green = new Color (0f, 1f, 0f);

	/// <summary>White left and right regions split by a black wall at x = 50.</summary>
	static Texture2D Walled ()
	{
		Texture2D picture = Scene.Texture (100, 100, Color.white);
		for (int y = 0; y < 100; y++)
			picture.SetPixel (50, y, Color.black);
		return picture;
	}

	static Color[] Colours ()
	{
		// Nine colours whose red runs 0, 1/8 and so on up to 1, so each index gives a different
		// value.
		Color[] colours = new Color[9];
		for (int i = 0; i < 9; i++)
			colours [i] = new Color (i / 8f, 0.5f, 0.2f);
		return colours;
	}

	[Fact]
	public void TappedRegionAloneTakesThePickedColourAndResetRestoresThePicture ()
	{
		Scene.New ();
		Scene.Particles ();
		Texture2D original = Walled ();
		Coloring coloring = Scene.Picture<Coloring> ("Picture", original);
		coloring.colorValue = Colours ();
		changeColor pick = Scene.Add<changeColor> ("Pick");
		pick.gameObject.AddComponent<AudioSource> ();
		pick.index = 2;
		Scene.Add<resetter> ("Resetter");
		Scene.Load ();
		Assert.True (AppController.isFloodFIll);

		// Colour index 2 is picked and the left region tapped. Only that region changes, while the
		// wall and the right region stay as they were. The source texture stays white, so the
		// shown texture is not the source one.
		pick.ColorChangeRequest ();
		Scene.Tap (-0.25f, 0f);
		Texture2D shown = coloring.GetComponent<SpriteRenderer> ().sprite.texture;
		Assert.Equal (coloring.colorValue [2], shown.GetPixel (10, 90));
		Assert.Equal (Color.black, shown.GetPixel (50, 10));
		Assert.Equal (Color.white, shown.GetPixel (80, 10));
		Assert.Equal (Color.white, original.GetPixel (10, 90));

		// With isFloodFIll off, a tap paints nothing.
		AppController.isFloodFIll = false;
		Scene.Tap (0.25f, 0f);
		Assert.Equal (Color.white, shown.GetPixel (80, 10));

		coloring.ResetValue ();
		Assert.Equal (Color.white, coloring.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (10, 90));
	}

	[Fact]
	public void TapLandsOnTheTexturePixelUnderTheFinger ()
	{
		Scene.New ();
		Scene.Particles ();
		Texture2D picture = Scene.Texture (100, 100, Color.white);
		picture.SetPixel (10, 80, Color.black);
		Coloring coloring = Scene.Picture<Coloring> ("Picture", picture, 1f, -1f);
		coloring.colorValue = Colours ();
		AppController.isFloodFIll = true;
		AppController.paintColorSelected = 5;
		Camera.main.aspect = 0.75f;
		Scene.Load ();
		// Converting 37 with getMWidth and back with getRWidth gives 37 again to three decimals.
		Assert.Equal (37f, AppController.getRWidth (AppController.getMWidth (37)), 3);

		// The tap is 0.4 left of and 0.3 above the picture at (1, -1). At 100 pixels per unit from
		// centre pixel 50, 50 - 40 = 10 and 50 + 30 = 80 land on the black pixel. That pixel alone
		// is filled, so (11, 80) stays white.
		Scene.Tap (1f - 0.4f, -1f + 0.3f);
		Texture2D shown = coloring.GetComponent<SpriteRenderer> ().sprite.texture;
		Assert.Equal (coloring.colorValue [5], shown.GetPixel (10, 80));
		Assert.Equal (Color.white, shown.GetPixel (11, 80));
	}

	[Fact]
	public void AreaFillStopsAtOtherColoursAndLeavesItsOwnColourAloneWhileBorderFillStopsAtTheBorderOnly ()
	{
		Texture2D area = Walled ();
		area.FloodFillArea (10, 10, blue);
		Assert.Equal (blue, area.GetPixel (49, 99));
		Assert.Equal (Color.white, area.GetPixel (51, 0));
		// Filling again with the colour the region already has leaves it unchanged.
		area.FloodFillArea (10, 10, blue);
		Assert.Equal (blue, area.GetPixel (0, 0));

		Texture2D border = Walled ();
		border.SetPixel (20, 20, blue);
		// The border fill passes over the blue pixel and stops only at black, so the right region
		// stays white.
		border.FloodFillBorder (10, 10, green, Color.black);
		Assert.Equal (green, border.GetPixel (20, 20));
		Assert.Equal (green, border.GetPixel (49, 99));
		Assert.Equal (Color.black, border.GetPixel (50, 50));
		Assert.Equal (Color.white, border.GetPixel (51, 50));
	}

	[Fact]
	public void MagicStickCyclesColoursEveryOneAndAHalfSecondsUntilAColourIsPicked ()
	{
		Scene.New ();
		Scene.Particles ();
		magicStick stick = Scene.Add<magicStick> ("Stick");
		stick.gameObject.AddComponent<AudioSource> ();
		changeColor pick = Scene.Add<changeColor> ("Pick");
		pick.gameObject.AddComponent<AudioSource> ();
		pick.index = 4;
		Scene.Load ();
		AppController.paintColorSelected = 7;

		// The stick moves 7 to 8 on the next frame, wraps to 0 by 1.6 s and reaches 1 after
		// another 1.5 s. Picking index 4 stops the cycle, since it is still 4 three seconds later.
		stick.MagicStickClicked ();
		Host.Step (Scene.Frame);
		Assert.Equal (8, AppController.paintColorSelected);
		Scene.Wait (1.6f);
		Assert.Equal (0, AppController.paintColorSelected);
		Scene.Wait (1.5f);
		Assert.Equal (1, AppController.paintColorSelected);
		pick.ColorChangeRequest ();
		Scene.Wait (3f);
		Assert.Equal (4, AppController.paintColorSelected);
	}
}

public class BrushTests
{
	static readonly Color red = new Color (1f, 0f, 0f);

	/// <summary>
	/// Every sheet is a red 100 by 100 picture with a 5 by 5 white brush.
	/// </summary>
	static newColoring Sheet (newColoring.ACTION action, newColoring.WORK_ON workOn)
	{
		Scene.New ();
		Scene.Particles ();
		newColoring sheet = Scene.Picture<newColoring> ("Sheet", Scene.Texture (100, 100, red));
		sheet.brushTexture = Scene.Texture (5, 5, Color.white);
		sheet.action = action;
		sheet.workOn = workOn;
		Camera.main.aspect = 0.75f;
		return sheet;
	}

	static float Alpha (newColoring sheet, int x, int y)
	{
		return sheet.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (x, y).a;
	}

	[Fact]
	public void TapRevealsOrErasesTheBrushShapeAndDragPaintsAlongItsLineOnlyWhenReady ()
	{
		newColoring sheet = Sheet (newColoring.ACTION.APPEAR, newColoring.WORK_ON.CLICK);
		Scene.Load ();
		// With APPEAR the sheet starts transparent. A tap at the centre reveals the red at (50,
		// 50) but not at (50, 56), six pixels away and outside the brush.
		Assert.Equal (0f, Alpha (sheet, 50, 50));
		Scene.Tap (0f, 0f);
		Assert.Equal (red, sheet.GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (50, 50));
		Assert.Equal (0f, Alpha (sheet, 50, 56));

		sheet = Sheet (newColoring.ACTION.DISAPPEAR, newColoring.WORK_ON.CLICK);
		Scene.Load ();
		// DISAPPEAR does the reverse: the centre is cleared and (50, 56) stays opaque.
		Scene.Tap (0f, 0f);
		Assert.Equal (0f, Alpha (sheet, 50, 50));
		Assert.Equal (1f, Alpha (sheet, 50, 56));

		sheet = Sheet (newColoring.ACTION.DISAPPEAR, newColoring.WORK_ON.DRAG);
		Scene.Load ();
		Vector2[] line = { new Vector2 (-0.3f, 0f), new Vector2 (-0.2f, 0.01f), new Vector2 (0f, 0.02f), new Vector2 (0.3f, 0f) };
		// A drag is ignored while isReadyToPaint is false.
		AppController.isReadyToPaint = false;
		Scene.Drag (line);
		Assert.Equal (1f, Alpha (sheet, 50, 50));
		AppController.isReadyToPaint = true;
		Scene.Drag (line);
		// Row 50 is cleared at every fifth pixel from 30 to 80, between the sampled points as
		// well, while row 60 is left alone.
		for (int x = 30; x <= 80; x += 5)
			Assert.Equal (0f, Alpha (sheet, x, 50));
		Assert.Equal (1f, Alpha (sheet, 50, 60));
	}

	[Fact]
	public void ColourButtonCyclesFloodFillLargeBrushSmallBrushAndEnableScrollerLeavesPainting ()
	{
		newColoring sheet = Sheet (newColoring.ACTION.APPEAR, newColoring.WORK_ON.DRAG);
		colorBtn button = Scene.Add<colorBtn> ("ColourButton", 2f, -4f, 1f);
		button.gameObject.AddComponent<SpriteRenderer> ();
		button.gameObject.AddComponent<AudioSource> ();
		SpriteRenderer icon = Scene.Make ("Icon", 2f, -4f, 0f, button.gameObject).AddComponent<SpriteRenderer> ();
		Sprite fill = icon.sprite = new Sprite ();
		button.largeBrush = new Sprite ();
		button.smallSprite = new Sprite ();
		button.lasrgeSprite = Scene.Texture (9, 9, Color.white);
		button.smallBrush = Scene.Texture (3, 3, Color.white);
		button.painting = sheet;
		button.paintbook = Scene.Make ("Book");
		button.paintbook.AddComponent<Animator> ();
		button.ownScroller = Scene.Make ("Colours");
		button.otherScroller = Scene.Make ("Items");
		enableScroller items = Scene.Add<enableScroller> ("ItemsButton", -2f, -4f, 1f);
		items.gameObject.AddComponent<AudioSource> ();
		items.OwnScroller = button.otherScroller;
		items.otherScroller = button.ownScroller;
		items.paintbook = button.paintbook;
		Scene.Load ();

		// Taps cycle the button through flood fill, large brush, small brush and back to flood
		// fill. Each step sets the flags, the sheet's brushTexture and the icon, and the fill icon
		// returns at the end.
		Scene.Tap (2f, -4f);
		Assert.True (AppController.isFloodFIll && !AppController.isReadyToPaint);
		Assert.False (button.otherScroller.activeSelf);
		Scene.Tap (2f, -4f);
		Assert.True (!AppController.isFloodFIll && AppController.isReadyToPaint);
		Assert.Same (button.lasrgeSprite, sheet.brushTexture);
		Assert.Same (button.largeBrush, icon.sprite);
		Scene.Tap (2f, -4f);
		Assert.Same (button.smallBrush, sheet.brushTexture);
		Scene.Tap (2f, -4f);
		Assert.True (AppController.isFloodFIll && !AppController.isReadyToPaint);
		Assert.Same (fill, icon.sprite);
		// A little over a second later the paint book is hidden.
		Scene.Wait (1.1f);
		Assert.False (button.paintbook.activeSelf);

		// The items button turns off both flags and swaps which scroller is shown.
		Scene.Tap (-2f, -4f);
		Assert.False (AppController.isFloodFIll || AppController.isReadyToPaint);
		Assert.True (button.otherScroller.activeSelf && !button.ownScroller.activeSelf);
	}
}
