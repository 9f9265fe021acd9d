/*
 * Tests for the cleaning tasks: garbage pieces and a bin, a sponge and rows of dust, and a garment
 * and a basket. Each test presses a finger on an object, drags it to a point and then waits. It
 * checks where the object ends up, its parent and scale, what is shown, and the animator's "movIn"
 * flag.
 */
using UnityEngine;
using Xunit;

public class CleaningTests
{
	/// <summary>
	/// Each step is one frame of a whole second, so long waits cost few frames.
	/// </summary>
	static void Idle (int seconds)
	{
		for (int i = 0; i < seconds; i++)
			Host.Step (1f);
	}

	[Fact]
	public void OneGarbagePieceAtATimeGoesIntoTheBinOrSlidesBackAndTheBinMakesRoomForTheNext ()
	{
		Scene.New ();
		Scene.Sounds ();
		GameObject prefab = Host.Prefab ("Garbage");
		prefab.tag = "garbage";
		prefab.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
		prefab.AddComponent<SpriteRenderer> ();
		prefab.AddComponent<Animator> ();
		prefab.AddComponent<GarbageAnimController> ();
		GenerateGarbage generator = Scene.Add<GenerateGarbage> ("Generator");
		generator.gameObject.AddComponent<AudioSource> ();
		generator.garbagePrefab = prefab;
		generator.garbageSp = new Sprite[] { new Sprite (), new Sprite (), new Sprite () };
		generator.InitialPos = new Vector3 (-2f, -3f, 0f);
		generator.waitTime = 1f;
		dustBinAnim bins = Scene.Add<dustBinAnim> ("Bins");
		bins.tag = "dustbinParent";
		Animator binAnimator = bins.gameObject.AddComponent<Animator> ();
		GameObject bin = Scene.Make ("Bin", 2f, 3f, 1f, bins.gameObject);
		bin.tag = "dustBin";
		Scene.Load ();
		// No garbage exists right after the load. With waitTime 1, a piece is expected within two
		// idle seconds.
		Assert.Null (GameObject.Find ("Garbage(Clone)"));
		Idle (2);
		GameObject first = GameObject.Find ("Garbage(Clone)");
		Assert.Contains (first.GetComponent<SpriteRenderer> ().sprite, generator.garbageSp);
		// Sent by hand, as the host fires animation events through SendMessage.
		first.SendMessage ("atAnimEnd");

		// A drag that ends away from the bin leaves the bin closed. Half a second later the piece
		// is back at InitialPos, (-2, -3).
		Scene.Drag (new Vector2 (-2f, -3f), new Vector2 (0f, 0f));
		Assert.False (binAnimator.GetBool ("movIn"));
		Scene.Wait (0.5f);
		Assert.Equal (new Vector3 (-2f, -3f, 0f), first.transform.position);
		// Thirty idle seconds add no second piece while one is out, so Find still returns the same
		// object.
		Idle (30);
		Assert.Same (first, GameObject.Find ("Garbage(Clone)"));

		// A finger held on the piece for one frame opens the bin.
		Host.Step (Scene.Frame, Scene.Screen (-2f, -3f));
		Assert.True (binAnimator.GetBool ("movIn"));
		// Dropping at (2, 2.8), next to the bin at (2, 3), puts the piece inside the bin and makes
		// it the bin's child.
		Scene.Drag (new Vector2 (2f, 2.8f));
		Assert.True (first.GetComponent<GarbageAnimController> ().insideBin);
		Assert.Same (bin.transform, first.transform.parent);
		bins.SendMessage ("DestroyGarbage");
		Assert.False (first);
		Assert.Null (GameObject.Find ("Garbage(Clone)"));
		// Once the piece is gone, thirty idle seconds bring a new one.
		Idle (30);
		Assert.NotNull (GameObject.Find ("Garbage(Clone)"));
	}

	[Fact]
	public void SpongeHeldOnEachDustFadesItOutAndSlidesBackWhenReleased ()
	{
		Scene.New ();
		Scene.Sounds ();
		Duster sponge = Scene.Add<Duster> ("Sponge", 0f, -4f, 0.5f);
		sponge.gameObject.AddComponent<SpriteRenderer> ();
		sponge.gameObject.AddComponent<AudioSource> ().clip = new AudioClip ("wipe", 1f);
		sponge.barSponge = Scene.Make ("BarSponge");
		// The presses below, at x = -2.5 + d for d from 0 to 5 and y = 1, aim at each dust in
		// turn.
		sponge.onTractorDust = Scene.Row<SpriteRenderer> ("Dust", 6, 1f);
		sponge.onTractorDustIndecator = Scene.Row<SpriteRenderer> ("Indicator", 6, 3f);
		Scene.Load ();
		Assert.False (sponge.onTractorDustIndecator [0].activeSelf);

		Host.Step (Scene.Frame, Scene.Screen (0f, -4f));
		Assert.True (sponge.onTractorDustIndecator [5].activeSelf && !sponge.barSponge.activeSelf);
		// Fifteen frames on the first dust fade it only partly. Releasing it leaves it shown, and
		// the sponge slides back to (0, -4) with its bar shown again.
		for (int i = 0; i < 15; i++)
			Host.Step (Scene.Frame, Scene.Screen (-2.5f, 1f));
		Assert.True (sponge.onTractorDust [0].GetComponent<SpriteRenderer> ().color.a < 1f);
		Host.Step (Scene.Frame);
		Assert.True (sponge.onTractorDust [0].activeSelf);
		Scene.Wait (0.5f);
		Assert.Equal (new Vector3 (0f, -4f, 0f), sponge.transform.position);
		Assert.True (sponge.barSponge.activeSelf);

		Host.Step (Scene.Frame, Scene.Screen (0f, -4f));
		Assert.True (sponge.onTractorDustIndecator [0].activeSelf);
		// Thirty-two frames per dust are enough to clear all six. Picking up the sponge afterwards
		// shows no indicator.
		for (int d = 0; d < 6; d++)
			for (int i = 0; i < 32; i++)
				Host.Step (Scene.Frame, Scene.Screen (-2.5f + d, 1f));
		Host.Step (Scene.Frame);
		Assert.True (System.Array.TrueForAll (sponge.onTractorDust, dust => !dust.activeSelf));
		Host.Step (Scene.Frame, Scene.Screen (0f, -4f));
		Assert.False (sponge.onTractorDustIndecator [0].activeSelf);
	}

	[Fact]
	public void GarmentDroppedInTheBasketShrinksAndStaysElsewhereItSnapsBack ()
	{
		Scene.New ();
		clotheDrag shirt = Scene.Add<clotheDrag> ("Shirt", -2f, -3f, 1f);
		shirt.basket = Scene.Make ("Basket", 2f, 3f);
		Animator basket = shirt.basket.AddComponent<Animator> ();
		shirt.basketPiece = Scene.Make ("BasketPiece", 2f, 3f, 1f, shirt.basket);
		shirt.hint1 = Scene.Make ("Hint1");
		shirt.hint2 = Scene.Make ("Hint2");
		Scene.Load ();

		// A drag that ends away from the basket leaves the shirt at its start, with its scale
		// still 1.
		Scene.Drag (new Vector2 (-2f, -3f), new Vector2 (0f, 0f));
		Assert.Equal (new Vector3 (-2f, -3f, 0f), shirt.transform.position);
		Scene.Wait (1f);
		Assert.Equal (1f, shirt.transform.localScale.x, 3);

		Host.Step (Scene.Frame, Scene.Screen (-2f, -3f));
		Assert.True (basket.GetBool ("movIn"));
		// Dropping near the basket keeps the drop point (1.8, 2.9), parents the shirt to the
		// basket, closes it and hides the hint. One second later the scale is 0.5.
		Scene.Drag (new Vector2 (1.8f, 2.9f));
		Assert.Same (shirt.basket.transform, shirt.transform.parent);
		Assert.Equal (new Vector3 (1.8f, 2.9f, 0f), shirt.transform.position);
		Assert.False (basket.GetBool ("movIn") || shirt.hint1.activeSelf);
		Scene.Wait (1f);
		Assert.Equal (0.5f, shirt.transform.localScale.x);
	}
}
