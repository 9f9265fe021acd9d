/*
 * Builds small dress-up scenes and checks what clicks, taps and pointer moves change: category and
 * item buttons, tap bursts and the cheer effect, particle layers and materials, and swipes. Each
 * test fills component fields first, calls Scene.Load, and only then acts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressUpTests
{
	[Fact]
	public void CategoryShowsItsItemsAndAnItemGrowsOntoTheWearableWhileTheSameItemAgainTakesItOff ()
	{
		Scene.New ();
		Scene.Particles ();
		Sprite hat = Scene.Sprite (Scene.Texture (4, 4, Color.white));
		// The key joins item.path1 with the item's own name in brackets: "Hats/hat" plus " (2)".
		// The icon check below shows the same rule for item.path.
		Host.Register ("Hats/hat (2)", hat);
		GameObject[] lists = { Scene.Make ("Hats"), Scene.Make ("Shoes") };
		OnClick category = Scene.Add<OnClick> ("HatsButton");
		category.gameObject.AddComponent<Image> ();
		category.gameObject.AddComponent<AudioSource> ();
		category.check = true;
		category.path2 = "Buttons/hats on";
		category.objectAnim = lists [0];
		category.otherItem = new[] { lists [1] };
		lists [0].SetActive (false);
		GameObject wearable = Scene.Make ("Wearable", 0f, 2f);
		wearable.AddComponent<SpriteRenderer> ();
		wearable.SetActive (false);
		Anim grow = Scene.Add<Anim> ("Grow");
		grow.gameObject.AddComponent<SpriteRenderer> ();
		grow.wareAble = wearable;
		grow.partical = Scene.Make ("Sparkle");
		grow.partical.SetActive (false);
		grow.gameObject.SetActive (false);
		OnClick item = Scene.Add<OnClick> ("2");
		item.transform.parent = lists [0].transform;
		item.gameObject.AddComponent<Image> ();
		item.gameObject.AddComponent<AudioSource> ();
		item.path = "Icons/hat";
		item.path1 = "Hats/hat";
		item.AnimObject = grow.gameObject;
		item.otherObject = wearable;
		// These fields are static and keep their values between tests, so they are set to a known
		// start before loading.
		OnClick.isAnimDone = true;
		OnClick.wornSprite = null;
		Scene.Load ();

		category.Button ();
		Assert.True (lists [0].activeSelf && !lists [1].activeSelf);
		Assert.Same (Resources.Load<Sprite> ("Buttons/hats on"), category.GetComponent<Image> ().sprite);
		Assert.Same (Resources.Load<Sprite> ("Icons/hat (2)"), item.GetComponent<Image> ().sprite);

		// The pointer is placed over the world point (1, -3) for one frame first, because the grow
		// object appears exactly where the pointer is when the click runs.
		Host.Step (Scene.Frame, Scene.Screen (1f, -3f));
		item.click ();
		Assert.True (grow.gameObject.activeSelf);
		Assert.Equal (new Vector3 (1f, -3f, 0f), grow.transform.position);
		// A second click while the grow animation is still showing does not hide it. Only after
		// the wait does it finish, show the wearable and the sparkle, and hide itself.
		item.click ();
		Assert.True (grow.gameObject.activeSelf);
		Scene.Wait (1.5f);
		Assert.True (wearable.activeSelf && !grow.gameObject.activeSelf && grow.partical.activeSelf);
		Assert.Same (hat, wearable.GetComponent<SpriteRenderer> ().sprite);

		// Clicking the item whose sprite is worn hides the wearable again.
		item.click ();
		Assert.False (wearable.activeSelf || grow.gameObject.activeSelf);
	}

	[Fact]
	public void TapsShowABurstHiddenHalfASecondAfterTheLastAndTheCheerVisitsEachPosition ()
	{
		Scene.New ();
		ShowParticles particles = Scene.Particles ();
		Scene.Load ();
		GameObject cheer = particles.particles [8];
		Assert.False (cheer.activeSelf);

		ShowParticles.ClickCall (new Vector3 (1f, 2f, 0f));
		GameObject burst = System.Array.Find (particles.particles, p => p.activeSelf);
		Assert.Equal (new Vector3 (1f, 2f, 0f), burst.transform.position);
		// The hide delay restarts with each tap. After the second tap at 0.3 s, the burst is still
		// on at 0.6 s, although 0.5 s after the first tap has passed. All bursts are off at 0.9 s,
		// which is past 0.3 + 0.5.
		Scene.Wait (0.3f);
		ShowParticles.ClickCall (new Vector3 (0f, 0f, 0f));
		Scene.Wait (0.3f);
		Assert.True (burst.activeSelf);
		Scene.Wait (0.3f);
		Assert.False (System.Array.Exists (particles.particles, p => p.activeSelf));

		ShowParticles.Celebration ();
		Assert.True (cheer.activeSelf);
		Assert.Equal (new Vector3 (1f, 1f, 0f), cheer.transform.position);
		// Each "end" message moves the cheer to its next position, and a new Celebration starts
		// again from (1, 1).
		cheer.SendMessage ("end");
		Assert.Equal (new Vector3 (-1f, 2f, 0f), cheer.transform.position);
		cheer.SendMessage ("end");
		ShowParticles.Celebration ();
		Assert.Equal (new Vector3 (1f, 1f, 0f), cheer.transform.position);
	}

	[Fact]
	public void ParticleLayersAndMaterialsAreSetAndUpAndDownSwipesAreToldApart ()
	{
		Scene.New ();
		Material[] fleeks = { new Material (), new Material () };
		parentParticles parent = Scene.Add<parentParticles> ("Stars");
		parent.gameObject.AddComponent<ParticleSystem> ();
		parent.sortingLayerName = "fg";
		parent.sortOrder = 3;
		parent.fleeks = fleeks;
		parent.changeTiming = 0.5f;
		subParticles sub = Scene.Add<subParticles> ("Sparks");
		sub.gameObject.AddComponent<ParticleSystem> ();
		sub.fleeks = new[] { fleeks [1] };
		sub.changeTiming = 0.5f;
		SetParticleSortingLayer layer = Scene.Add<SetParticleSortingLayer> ("Smoke");
		layer.gameObject.AddComponent<ParticleSystem> ();
		layer.sortingLayerName = "bg";
		layer.sortOrder = 2;
		Scene.Add<CommenLayerSetter> ("Bubbles").gameObject.AddComponent<ParticleSystem> ();
		Gestures gestures = Scene.Add<Gestures> ("Gestures");
		Scene.Load ();
		Renderer stars = parent.GetComponent<Renderer> ();
		Assert.True (stars.sortingLayerName == "fg" && stars.sortingOrder == 3);
		Assert.Contains (stars.material, fleeks);
		Assert.Same (fleeks [1], sub.GetComponent<Renderer> ().material);
		Assert.Equal (2, layer.GetComponent<Renderer> ().sortingOrder);
		// With no fields set, this setter still gives its renderer the layer "fg++".
		Assert.Equal ("fg++", GameObject.Find ("Bubbles").GetComponent<Renderer> ().sortingLayerName);

		Host.Step (Scene.Frame, new Vector2 (500f, 500f));
		// A 50-pixel rise is not yet a swipe. The further 250-pixel rise records Up, and the
		// 200-pixel drop records Down.
		Host.Step (Scene.Frame, new Vector2 (520f, 550f));
		Assert.Empty (gestures.movements);
		Host.Step (Scene.Frame, new Vector2 (520f, 800f));
		Assert.Equal (new[] { Gestures.Movement.Up }, gestures.movements);
		Host.Step (Scene.Frame, new Vector2 (520f, 600f));
		Assert.Equal (Gestures.Movement.Down, gestures.movements [1]);
		Assert.True (Gestures.ups && Gestures.downs);
		// A frame with no pointer ends the gesture and clears the list. A 500-pixel sideways drag
		// after that records nothing.
		Host.Step (Scene.Frame);
		Assert.Empty (gestures.movements);
		Host.Step (Scene.Frame, new Vector2 (100f, 500f));
		Host.Step (Scene.Frame, new Vector2 (600f, 520f));
		Assert.Empty (gestures.movements);
	}
}
