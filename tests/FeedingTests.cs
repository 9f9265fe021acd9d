/*
 * Builds feeding scenes and drives them with taps, drags and animation-event messages. Choosing a
 * pet through two dialogs changes which pet object is shown. Food or a bowl dropped away from a
 * mouth slides back, but on a mouth it triggers the eating state. The brush must stay long enough
 * over each mouth before both pots together mark task 4.
 */
using UnityEngine;
using Xunit;

public class FeedingTests
{
	/// <summary>
	/// Every item gets an Animator and an AudioSource whose clip is named after the object, so
	/// tests can read animator bools and isPlaying.
	/// </summary>
	static T Item<T> (string name, float x, float y, float size = 0.5f) where T : Component, new()
	{
		T item = Scene.Add<T> (name, x, y, size);
		item.gameObject.AddComponent<SpriteRenderer> ();
		item.gameObject.AddComponent<Animator> ();
		item.gameObject.AddComponent<AudioSource> ().clip = new AudioClip (name, 1f);
		return item;
	}

	static GameObject[] Pets (string name, int count)
	{
		GameObject[] pets = new GameObject[count];
		for (int i = 0; i < count; i++)
			pets [i] = Item<petAnimScript> (name + i, 0f, 3f, 0f).gameObject;
		return pets;
	}

	[Fact]
	public void ChosenPetsShowAndFoodDraggedToAPetPlaysBothAnimationsAndWaitsForThePet ()
	{
		Scene.New ();
		Scene.Particles ();
		Scene.Sounds ();
		petActivaator pets = Scene.Add<petActivaator> ("Pets");
		pets.cat = Pets ("Cat", 3);
		pets.dog = Pets ("Dog", 2);
		btnOpenselection open = Scene.Add<btnOpenselection> ("Choose", 0f, 4f, 1f);
		open.SelectionDialog = Scene.Make ("Selection");
		btnPetSelectionOpenDialog catsButton = Scene.Add<btnPetSelectionOpenDialog> ("Cats", -2f, 4f, 1f);
		catsButton.transform.parent = open.SelectionDialog.transform;
		catsButton.selectionDialog = open.SelectionDialog;
		dilgAnimScript catDialog = Item<dilgAnimScript> ("CatDialog", 0f, 0f, 0f);
		catsButton.petDialog = catDialog.gameObject;
		btnPetSelection firstCat = Scene.Add<btnPetSelection> ("Cat0Button", 2f, 2f, 1f);
		firstCat.transform.parent = catDialog.transform;
		firstCat.isCat = true;
		firstCat.catDialog = catDialog.gameObject;
		Scene.Add<btnDialogCross> ("Cross", 2f, 4f, 1f).Dilog = catDialog.gameObject;
		open.SelectionDialog.SetActive (false);
		catDialog.gameObject.SetActive (false);
		DrageEating food = Item<DrageEating> ("Food", 0f, -4f);
		food.CatCollider = Scene.Make ("CatMouth", -2f, 0f, 1f);
		food.DogCollider = Scene.Make ("DogMouth", 2f, 0f, 1f);
		food.CatAnimTrigger = "lik";
		food.OwnTrrigerString_cat = "eaten";
		Scene.Load ();
		Assert.True (pets.cat [2].activeSelf && pets.dog [1].activeSelf && !pets.cat [0].activeSelf);

		// The first tap opens the selection dialog. The second, on the cats button inside it,
		// swaps it for the cat dialog.
		Scene.Tap (0f, 4f);
		Scene.Tap (-2f, 4f);
		Assert.True (catDialog.gameObject.activeSelf && !open.SelectionDialog.activeSelf);
		Assert.True (catDialog.GetComponent<AudioSource> ().isPlaying);
		// Choosing the first cat shows cat[0] in place of cat[2] and sets "end" on the dialog
		// animator. The "DialogEnd" event then hides the dialog and clears IsSelecctionOpen.
		Scene.Tap (2f, 2f);
		Assert.True (pets.cat [0].activeSelf && !pets.cat [2].activeSelf);
		Assert.True (catDialog.GetComponent<Animator> ().GetBool ("end"));
		catDialog.SendMessage ("DialogEnd");
		Assert.False (catDialog.gameObject.activeSelf || btnOpenselection.IsSelecctionOpen);

		// (0.5, -1) is away from both mouths, so the food slides back to its start within a
		// second.
		Scene.Drag (new Vector2 (0f, -4f), new Vector2 (0.5f, -1f));
		Assert.NotEqual (-4f, food.transform.position.y);
		Scene.Wait (1f);
		Assert.Equal (new Vector3 (0f, -4f, 0f), food.transform.position);

		// (-1.8, 0) falls inside the cat mouth at (-2, 0). The chosen cat, cat[0], gets the "lik"
		// bool, and the food gets its own "eaten" bool and plays its sound.
		Scene.Drag (new Vector2 (0f, -4f), new Vector2 (-1.8f, 0f));
		Assert.True (pets.cat [0].GetComponent<Animator> ().GetBool ("lik"));
		Assert.True (food.GetComponent<Animator> ().GetBool ("eaten") && food.GetComponent<AudioSource> ().isPlaying);
		Assert.False (DrageEating.isDrageAllowed);
		Vector3 eating = food.transform.position;
		// While isDrageAllowed is false, the Choose tap does not open the selection and the food
		// stays where it was eaten.
		Scene.Tap (0f, 4f);
		Assert.False (open.SelectionDialog.activeSelf);
		Scene.Wait (1f);
		Assert.Equal (eating, food.transform.position);
		// The pet's "isDrageAllowd" event releases the food: it then returns to its start with its
		// collider enabled.
		pets.cat [0].SendMessage ("isDrageAllowd");
		Scene.Wait (1f);
		Assert.Equal (new Vector3 (0f, -4f, 0f), food.transform.position);
		Assert.True (food.GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void WaterBowlSlidesBackWhenDroppedAndReachesTheMouth ()
	{
		Scene.New ();
		Scene.Sounds ();
		WaterToMouth bowl = Item<WaterToMouth> ("Bowl", 2f, -4f);
		bowl.mouth = Scene.Make ("Mouth", -2f, 2f, 1f);
		bowl.indecator = Scene.Make ("Indicator");
		bowl.mouthBoul = Scene.Make ("MouthBowl");
		bowl.mouthBoul.SetActive (false);
		Scene.Load ();
		bowl.SendMessage ("atAnimEnd");

		// Dropped at (0, 0), off the mouth, the bowl hides the indicator, slides back to (2, -4)
		// and shows the indicator again.
		Scene.Drag (new Vector2 (2f, -4f), new Vector2 (0f, 0f));
		Assert.False (bowl.indecator.activeSelf);
		Scene.Wait (1f);
		Assert.Equal (new Vector3 (2f, -4f, 0f), bowl.transform.position);
		Assert.True (bowl.indecator.activeSelf);

		// (-2, 2.2) lies within the mouth at (-2, 2), so the mouth bowl is shown and the dragged
		// bowl's sprite is hidden.
		Scene.Drag (new Vector2 (2f, -4f), new Vector2 (-2f, 2.2f));
		Assert.True (bowl.mouthBoul.activeSelf);
		Assert.False (bowl.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void BrushingEndsWhenEachPetsTimeRunsOutAndBothPotsTickTaskFour ()
	{
		Scene.New ();
		Scene.Sounds ();
		UseBrush brush = Scene.Add<UseBrush> ("Brush", 0f, -4f, 0.5f);
		brush.gameObject.AddComponent<SpriteRenderer> ();
		brush.gameObject.AddComponent<AudioSource> ().clip = new AudioClip ("brush", 1f);
		brush.past = Scene.Make ("Paste", 0f, -4f, 0.3f, brush.gameObject);
		brush.brushParticle = Scene.Make ("Foam").AddComponent<ParticleSystem> ();
		brush.tableBrush = Scene.Make ("TableBrush");
		brush.brushTimeCat = brush.brushTimeDog = 0.05f;
		// Scene.Set assigns each object to the brush field of that name, as pots[i].fog later
		// reads brush.mouthFogcat back. Even indexes are the cat parts at x = -2, odd ones the dog
		// parts at x = 2.
		string[] parts = { "catMouth", "dogMouth", "mouthExpBrushTeethCat", "mouthExpBrushTeethDog" };
		for (int i = 0; i < 4; i++) {
			GameObject part = Scene.Make (parts [i], i % 2 == 0 ? -2f : 2f, 0f, 1f);
			part.AddComponent<SpriteRenderer> ();
			Scene.Set (brush, new[] { parts [i] }, part);
		}
		string[] shown = { "mouthFogcat", "mouthFogDog", "NextIndecatorCat", "NextIndecatorDog" };
		for (int i = 0; i < 4; i++) {
			GameObject hidden = Scene.Make (shown [i]);
			hidden.SetActive (false);
			Scene.Set (brush, new[] { shown [i] }, hidden);
		}
		PotAnimController[] pots = new PotAnimController[2];
		for (int i = 0; i < 2; i++) {
			pots [i] = Scene.Add<PotAnimController> ("Pot" + i);
			pots [i].gameObject.AddComponent<Animator> ();
			pots [i].taskNo = i;
			pots [i].fog = i == 0 ? brush.mouthFogcat : brush.mouthFogDog;
			pots [i].waterSplash = Scene.Make ("Splash" + i);
		}
		brush.waterPodCat = pots [0].gameObject;
		brush.waterPodDog = pots [1].gameObject;
		Scene.Load ();
		Vector2 rest = new Vector2 (0f, -4f), cat = new Vector2 (-2f, 0f), dog = new Vector2 (2f, 0f);

		// Three steps over the dog's mouth do not use up brushTimeDog. No fog appears, and the
		// brush goes back to the table.
		Scene.Drag (rest, dog, dog, dog);
		Assert.False (brush.mouthFogDog.activeSelf);
		Scene.Wait (0.5f);
		Assert.Equal (new Vector3 (0f, -4f, 0f), brush.transform.position);
		Assert.True (brush.tableBrush.activeSelf);

		// Eight steps over the cat are enough: the fog and next indicator show, the cat pot gets
		// "on", and the foam is not playing.
		Scene.Drag (rest, cat, cat, cat, cat, cat, cat, cat, cat);
		Assert.True (brush.mouthFogcat.activeSelf && brush.NextIndecatorCat.activeSelf);
		Assert.True (pots [0].GetComponent<Animator> ().GetBool ("on"));
		Assert.False (brush.brushParticle.isPlaying);
		Scene.Wait (0.5f);
		Scene.Drag (rest, dog, dog, dog, dog, dog);
		Assert.True (brush.mouthFogDog.activeSelf);

		// Each pot's "atAnimEnd2" shows its splash and clears its fog. Task 4 is complete only
		// after both pots have sent it.
		pots [0].SendMessage ("atAnimEnd2");
		Assert.False (CheckListController.isTaskComplete [4]);
		Assert.True (pots [0].waterSplash.activeSelf && !brush.mouthFogcat.activeSelf);
		pots [1].SendMessage ("atAnimEnd2");
		Assert.True (CheckListController.isTaskComplete [4]);
	}
}
