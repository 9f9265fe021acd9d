/*
 * Builds grooming scenes and checks each tool against its flag in
 * CheckListController.isTaskComplete. The tools are mud, shower, soap and towel, scissors,
 * tweezers, the branch brush with its broom, and collars. Animation events are sent by hand with
 * SendMessage. The static MudDeActivator.isMud is set after loading in the later tests; the collar
 * test shows a tool ignoring taps while it is false.
 */
using UnityEngine;
using Xunit;

public class GroomingTests
{
	/// <summary>
	/// Nine field names shared by the shower, the mud animation and the scissors animation: four
	/// beginning with "c", then five beginning with "d".
	/// </summary>
	static readonly string[] furs = { "cFurLear", "cFurRear", "cFurNeck", "cFurTail", "dFurLear", "dFurRear", "dFurNeck", "dFurTail", "dFurHead" };

	/// <summary>
	/// Creates inactive objects named with their index, for fields the tests later expect to see
	/// shown.
	/// </summary>
	static GameObject[] Hidden (string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++) {
			objects [i] = Scene.Make (name + i);
			objects [i].SetActive (false);
		}
		return objects;
	}

	static T Tool<T> (string name, float x, float y) where T : Component, new()
	{
		T tool = Scene.Add<T> (name, x, y, 0.5f);
		tool.gameObject.AddComponent<SpriteRenderer> ();
		tool.gameObject.AddComponent<AudioSource> ().clip = new AudioClip (name, 1f);
		return tool;
	}

	static Vector2 P (float x, float y)
	{
		return new Vector2 (x, y);
	}

	[Fact]
	public void MudGoesOnShowerWashesItOffSoapFoamsSixSpotsAndTowelDriesThemAll ()
	{
		Scene.New ();
		Scene.Particles ();
		Scene.Sounds ();
		MudDeActivator mud = Scene.Add<MudDeActivator> ("Mud");
		mud.gameObject.AddComponent<AudioSource> ();
		mud.spa1 = true;
		GameObject[] hints = Hidden ("Hint", 2);
		mud.hint1 = hints [0];
		mud.hint2 = hints [1];
		// Six foam spots in a row at y = 0. The drags below pass x = -2.5 to 2.5 one unit apart,
		// one point for each spot.
		GameObject[] spots = Scene.Row<Animator> ("Foam", 6, 0f, true);
		GameObject[] fur = Hidden ("Fur", 8);
		showerClick shower = Scene.Add<showerClick> ("Shower", 2f, 4f, 1f);
		shower.isMudClean = true;
		shower.showerParticle = Hidden ("Water", 1) [0];
		MudDisAppear wash = Scene.Add<MudDisAppear> ("MudAnim");
		wash.gameObject.AddComponent<Animator> ().enabled = false;
		shower.mudAnim = wash.gameObject;
		Scene.Set (shower, furs, fur);
		Scene.Set (wash, furs, fur);
		soapDrag soap = Tool<soapDrag> ("Soap", 0f, -4f);
		// The soap starts with its collider off; releasing the shower turns it on.
		soap.GetComponent<Collider2D> ().enabled = false;
		shower.scecer = soap.gameObject;
		towelDrag towel = Tool<towelDrag> ("Towel", 2f, -4f);
		foreach (object target in new object[] { wash, soap, towel })
			Scene.Set (target, Scene.Numbered ("soap", 6), spots);
		foreach (GameObject spot in spots)
			spot.AddComponent<SoapFoamDisable> ().GetComponent<Animator> ().enabled = false;
		Scene.Load ();

		Scene.Drag (P (2f, -4f), P (0f, 0f));
		Assert.Equal (new Vector3 (2f, -4f, 0f), towel.transform.position);
		mud.SendMessage ("atAnimEnd");
		Assert.True (MudDeActivator.isMud && hints [1].activeSelf && !mud.gameObject.activeSelf);

		// Holding the pointer on the shower shows the water and runs the wash animator at speed 1.
		// Releasing it hides the water and enables the soap.
		Host.Step (Scene.Frame, Scene.Screen (2f, 4f));
		Assert.True (shower.showerParticle.activeSelf);
		Assert.Equal (1f, wash.GetComponent<Animator> ().speed);
		// The "HairsAppearence" event shows the fur and the foam spots and hides the wash object
		// itself.
		wash.SendMessage ("HairsAppearence");
		Assert.True (fur [7].activeSelf && spots [5].activeSelf && !wash.gameObject.activeSelf);
		Host.Step (Scene.Frame);
		Assert.False (shower.showerParticle.activeSelf);
		Assert.True (soap.GetComponent<Collider2D> ().enabled);

		// One soap drag across all six spots completes task 2 and sends the soap back.
		Scene.Drag (P (0f, -4f), P (-2.5f, 0f), P (-1.5f, 0f), P (-0.5f, 0f), P (0.5f, 0f), P (1.5f, 0f), P (2.5f, 0f));
		Assert.True (CheckListController.isTaskComplete [2]);
		Assert.True (spots [5].GetComponent<Animator> ().enabled);
		Assert.Equal (new Vector3 (0f, -4f, 0f), soap.transform.position);

		// Progress carries across drags. Three spots dried, then a lift at (3, 3), leave task 0
		// open; the other three in a second drag complete it.
		Scene.Drag (P (2f, -4f), P (-2.5f, 0f), P (-1.5f, 0f), P (-0.5f, 0f), P (3f, 3f));
		Assert.False (spots [2].activeSelf);
		Assert.False (CheckListController.isTaskComplete [0]);
		Scene.Drag (P (2f, -4f), P (0.5f, 0f), P (1.5f, 0f), P (2.5f, 0f));
		Assert.True (CheckListController.isTaskComplete [0]);
		Assert.Equal (new Vector3 (2f, -4f, 0f), towel.transform.position);
	}

	[Fact]
	public void ScissorsTrimCatThenDogForTaskThree ()
	{
		Scene.New ();
		Scene.Sounds ();
		scissors tool = Tool<scissors> ("Scissors", 0f, -4f);
		scissorAnim anim = Scene.Add<scissorAnim> ("ScissorAnim");
		anim.gameObject.AddComponent<Animator> ();
		GameObject[] fur = Hidden ("Fur", 9);
		foreach (GameObject piece in fur)
			piece.SetActive (true);
		Scene.Set (anim, furs, fur);
		tool.scizor = anim.scissoranim = anim.gameObject;
		anim.scissorforDrag = tool.gameObject;
		tool.catCol = anim.catCol = Scene.Make ("Cat", -2f, 0f, 1f);
		tool.dogCol = anim.dogCol = Scene.Make ("Dog", 2f, 0f, 1f);
		anim.gameObject.SetActive (false);
		Scene.Load ();
		MudDeActivator.isMud = true;

		// Dropping on the cat shows the animation with its "cat" bool and hides the scissors
		// renderer.
		Scene.Drag (P (0f, -4f), P (-2f, 0f));
		Assert.True (anim.gameObject.activeSelf && anim.GetComponent<Animator> ().GetBool ("cat"));
		Assert.False (tool.GetComponent<Renderer> ().enabled);
		// Events hair1 to hair4 and CatCutting finish the cat, yet task 3 stays open until the dog
		// is done too.
		for (int i = 1; i <= 4; i++)
			anim.SendMessage ("hair" + i);
		anim.SendMessage ("CatCutting");
		Host.Step (Scene.Frame);
		Assert.False (CheckListController.isTaskComplete [3]);

		Scene.Drag (P (0f, -4f), P (2f, 0f));
		Assert.True (anim.GetComponent<Animator> ().GetBool ("dog"));
		// hair5 to hair9 cover the five dog pieces. After DogCutting, task 3 is done, every piece
		// is hidden and the scissors are visible again.
		for (int i = 5; i <= 9; i++)
			anim.SendMessage ("hair" + i);
		anim.SendMessage ("DogCutting");
		Host.Step (Scene.Frame);
		Assert.True (CheckListController.isTaskComplete [3]);
		Assert.True (System.Array.TrueForAll (fur, f => !f.activeSelf));
		Assert.True (tool.GetComponent<Renderer> ().enabled);
	}

	[Fact]
	public void TweezersCarryFourLiceIntoTheTrayForTaskOne ()
	{
		Scene.New ();
		Scene.Sounds ();
		tweazer tool = Tool<tweazer> ("Tweazer", 0f, -4f);
		tool.liceCatcher = Scene.Make ("Catcher", 0f, -4f, 0f, tool.gameObject);
		tool.tweazerObj = Scene.Make ("TweazerIcon");
		tool.pinktweazer = Scene.Make ("Pink");
		tool.grayTweazer = Scene.Make ("Gray");
		tool.pinktweazer.AddComponent<SpriteRenderer> ();
		tool.grayTweazer.AddComponent<SpriteRenderer> ();
		tool.tray = Scene.Make ("Tray", 2f, -2f, 1f);
		tool.tray.AddComponent<Animator> ();
		traylicesAnim trayAnim = tool.tray.AddComponent<traylicesAnim> ();
		GameObject[] lice = Scene.Row<Animator> ("Lice", 4, 2f);
		foreach (GameObject louse in lice)
			louse.AddComponent<AudioSource> ();
		Scene.Set (tool, Scene.Numbered ("lice", 4), lice);
		Scene.Set (trayAnim, Scene.Numbered ("lice", 4), lice);
		Scene.Load ();
		MudDeActivator.isMud = true;

		Scene.Drag (P (0f, -4f), P (2f, -2f));
		Assert.False (tweazer.l1);
		for (int i = 0; i < 4; i++) {
			// Louse i sits at x = -2.5 + i, so i = 0 is at -2.5 and i = 3 at 0.5. Each drag picks
			// one louse up and drops it on the tray at (2, -2), which stops its animator.
			Scene.Drag (P (0f, -4f), P (-2.5f + i, 2f), P (2f, -2f));
			Assert.False (lice [i].GetComponent<Animator> ().enabled);
		}
		Assert.True (tweazer.l4 && CheckListController.isTaskComplete [1]);
		// A further empty drop leaves the lice parented to the tray with "in" false. The tray's
		// "LiceFalse" event then hides them.
		Scene.Drag (P (0f, -4f), P (2f, -2f));
		Assert.Same (tool.tray.transform, lice [0].transform.parent);
		Assert.False (tool.tray.GetComponent<Animator> ().GetBool ("in"));
		trayAnim.SendMessage ("LiceFalse");
		Assert.False (lice [0].activeSelf || lice [3].activeSelf);
	}

	[Fact]
	public void BrushingFourBranchesStartsTheBroomWhichTicksTaskFourAfterALeftScene ()
	{
		Scene.New ();
		// A first scene with four branchesAnimDone objects is loaded and then left with
		// Application.LoadLevel before the real scene starts with Scene.Begin. The branch count
		// checked below is therefore read after a scene change.
		Scene.Row<branchesAnimDone> ("Branch", 4, 1f);
		Scene.Load ();
		Application.LoadLevel (1);
		Scene.Begin ();
		brushDrag brush = Tool<brushDrag> ("Brush", 0f, -4f);
		brush.brush = new Sprite ();
		brush.mySprite = new Sprite ();
		GameObject[] branches = Scene.Row<Animator> ("Branch", 4, 1f);
		foreach (GameObject branch in branches) {
			branch.GetComponent<Animator> ().enabled = false;
			branch.AddComponent<branchesAnimDone> ().branch = Hidden ("Fallen", 1) [0];
		}
		Scene.Set (brush, Scene.Numbered ("branch", 4), branches);
		broomActivation broom = Tool<broomActivation> ("Broom", 3f, 3f);
		broom.gameObject.AddComponent<Animator> ().enabled = false;
		broom.broom = broom.gameObject;
		broom.sweeaper = Scene.Make ("Sweeper");
		broom.sweeaper.AddComponent<SpriteRenderer> ();
		broom.broomRoad = new Sprite ();
		Scene.Load ();
		MudDeActivator.isMud = true;

		// After three branches are brushed, the brush shows mySprite and stays draggable. Three
		// "BranchDrop" events do not yet start the broom.
		Scene.Drag (P (0f, -4f), P (-2.5f, 1f), P (-1.5f, 1f), P (-0.5f, 1f));
		Assert.Same (brush.mySprite, brush.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (brush.GetComponent<Collider2D> ().enabled);
		for (int i = 0; i < 3; i++)
			branches [i].SendMessage ("BranchDrop");
		Host.Step (Scene.Frame);
		Assert.False (broom.GetComponent<Animator> ().enabled);

		// Brushing the fourth branch disables the brush's collider. Its drop starts the broom
		// animator, with branchesAnimDone.count back at 0.
		Scene.Drag (P (0f, -4f), P (0.5f, 1f));
		Assert.False (brush.GetComponent<Collider2D> ().enabled);
		branches [3].SendMessage ("BranchDrop");
		Host.Step (Scene.Frame);
		Assert.True (broom.GetComponent<Animator> ().enabled);
		Assert.Equal (0, branchesAnimDone.count);
		// "changeBroom" and "BroomDone" swap the broom sprite to broomRoad and complete task 4.
		broom.SendMessage ("changeBroom");
		broom.SendMessage ("BroomDone");
		Assert.Same (broom.broomRoad, broom.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (CheckListController.isTaskComplete [4]);
	}

	[Fact]
	public void CollarIsChosenForTheCatThenTheDog ()
	{
		Scene.New ();
		collarSelection button = Tool<collarSelection> ("Collars", 0f, -4f);
		button.taskNum = 5;
		GameObject[] lists = Hidden ("List", 3);
		button.selcDb = lists [0];
		button.cat = lists [1];
		button.dog = lists [2];
		GameObject[] collars = { Scene.Make ("CatCollar"), Scene.Make ("DogCollar") };
		itemSelection[] items = new itemSelection[2];
		for (int i = 0; i < 2; i++) {
			collars [i].AddComponent<SpriteRenderer> ().enabled = false;
			// Items are placed at x = 2i - 1: the cat item at -1, the dog item at 1.
			items [i] = Tool<itemSelection> ("Item" + i, 2f * i - 1f, 0f);
			items [i].transform.parent = lists [i + 1].transform;
			items [i].mySprite = new Sprite ();
			Scene.Set (items [i], new[] { "selcDb", "cat", "dog", "catCollar", "dogCollar" }, lists [0], lists [1], lists [2], collars [0], collars [1]);
		}
		Scene.Load ();

		Scene.Tap (0f, -4f);
		Assert.False (lists [0].activeSelf);
		MudDeActivator.isMud = true;
		Scene.Tap (0f, -4f);
		Assert.True (lists [0].activeSelf && lists [1].activeSelf);
		// Picking the cat collar sets its sprite and isCat and hides the cat list; task 5 still
		// waits for the dog.
		Scene.Tap (-1f, 0f);
		Assert.Same (items [0].mySprite, collars [0].GetComponent<SpriteRenderer> ().sprite);
		Assert.True (collarSelection.isCat && !lists [1].activeSelf);
		Assert.False (CheckListController.isTaskComplete [5]);

		// The next button tap opens the dog list and already marks task 5. The dog item then shows
		// its collar and clears isCat.
		Scene.Tap (0f, -4f);
		Assert.True (lists [2].activeSelf && CheckListController.isTaskComplete [5]);
		Scene.Tap (1f, 0f);
		Assert.Same (items [1].mySprite, collars [1].GetComponent<SpriteRenderer> ().sprite);
		Assert.True (collars [1].GetComponent<SpriteRenderer> ().enabled && !collarSelection.isCat);
	}
}
