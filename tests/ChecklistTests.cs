/*
 * Tests for the checklist and toy-list screens. Each test places buttons at known world points,
 * taps them through Scene.Tap and sends animation events by name. It checks the "on" flags of the
 * animators, the objects that are shown, and the static flags on CheckListController.
 * isTaskComplete is indexed from 0 to 6, one entry per task.
 */
using UnityEngine;
using Xunit;

public class ChecklistTests
{
	/// <summary>
	/// Places a tappable behaviour at (x, y). The tests later tap these exact points.
	/// </summary>
	static T Button<T> (string name, float x, float y) where T : Component, new()
	{
		return Scene.Add<T> (name, x, y, 1f);
	}

	[Fact]
	public void ChecklistOpensTicksDoneTasksWithASoundClosesAndShowsBubblesOnlyWhenAllSevenAreDone ()
	{
		Scene.New ();
		CheckListController list = Scene.Add<CheckListController> ("CheckList");
		list.gameObject.AddComponent<Animator> ();
		list.gameObject.AddComponent<AudioSource> ().clip = new AudioClip ("bling", 1f);
		list.bubbles = Scene.Make ("Bubbles");
		list.bubbles.SetActive (false);
		for (int i = 0; i < 7; i++)
			list.tick [i] = Scene.Make ("Tick" + i);
		Button<checkListEnable> ("Open", 2f, 4f).checkList = list.gameObject;
		Button<CheckListDialogCancel> ("Cancel", -2f, 4f).checkListDialog = list.gameObject;
		Button<CloseCheckList> ("Close", -2f, 2f).parent = list.gameObject;
		dustBinAnim bin = Scene.Add<dustBinAnim> ("Bin");
		bin.gameObject.AddComponent<Animator> ();
		for (int i = 0; i < 4; i++)
			Scene.Make ("Piece" + i, 0f, 0f, 0f, bin.gameObject);
		Scene.Load ();
		Animator panel = list.GetComponent<Animator> ();
		Assert.False (list.tick [0].activeSelf);

		// The open button does nothing until MudDeActivator.isMud is set, so only the second tap
		// turns the panel's "on" flag to true.
		Scene.Tap (2f, 4f);
		Assert.False (panel.GetBool ("on"));
		MudDeActivator.isMud = true;
		Scene.Tap (2f, 4f);
		Assert.True (panel.GetBool ("on"));
		// Animation events are sent by hand, as the host fires them through SendMessage.
		list.SendMessage ("checkListOn");
		Assert.True (CheckListController.isCheckListOn);

		// The ticks follow isTaskComplete index for index: 0 and 2 are shown and 1 stays hidden.
		// The list's sound plays as well.
		CheckListController.isTaskComplete [0] = CheckListController.isTaskComplete [2] = true;
		list.SendMessage ("checkTheList");
		Assert.True (list.tick [0].activeSelf && list.tick [2].activeSelf && !list.tick [1].activeSelf);
		Assert.True (list.GetComponent<AudioSource> ().isPlaying);
		Scene.Tap (-2f, 4f);
		Assert.False (panel.GetBool ("on"));
		// Sets "on" back to true so that the close button's own effect can be seen.
		panel.SetBool ("on", true);
		Scene.Tap (-2f, 2f);
		Assert.False (panel.GetBool ("on"));
		list.SendMessage ("checkListOff");
		Assert.False (CheckListController.isCheckListOn);

		// The bubbles appear only on the frame after all seven entries are complete. Six are not
		// enough.
		for (int i = 0; i < 6; i++)
			CheckListController.isTaskComplete [i] = true;
		Host.Step (Scene.Frame);
		Assert.False (list.bubbles.activeSelf);
		CheckListController.isTaskComplete [6] = true;
		Host.Step (Scene.Frame);
		Assert.True (list.bubbles.activeSelf);

		// Removing one child of the bin keeps the list open. The last-child event is expected to
		// close it and hide the fourth piece.
		CheckListController.isCheckListOn = true;
		bin.SendMessage ("DestroyChild");
		Host.Step (Scene.Frame);
		Assert.True (CheckListController.isCheckListOn);
		bin.SendMessage ("DestroylastChild");
		Host.Step (Scene.Frame);
		Assert.False (CheckListController.isCheckListOn || bin.transform.GetChild (3).gameObject.activeSelf);
	}

	[Fact]
	public void ToyListOpensOnceUntilClosedAPickedToyTicksTaskSixAndDragsWithinItsBox ()
	{
		Scene.New ();
		Scene.Sounds ();
		ToyOn open = Button<ToyOn> ("ToyButton", 2f, 4f);
		open.toyList = Scene.Make ("ToyList");
		open.toyList.AddComponent<ToyListAnimController> ();
		Toys item = Scene.Add<Toys> ("ToyItem", -1f, 2f, 0.5f);
		item.transform.parent = open.toyList.transform;
		item.toyDialog = Scene.Make ("ToyDialog");
		item.toyDialog.AddComponent<Animator> ();
		item.toy = Scene.Add<ToyMotion> ("Ball", 1f, 0f, 0.5f).gameObject;
		Button<ToyDialogCancel> ("Cancel", -2f, 4f).toyDialog = item.toyDialog;
		open.toyList.SetActive (false);
		Scene.Load ();

		Scene.Tap (2f, 4f);
		Assert.True (open.toyList.activeSelf && CheckListController.isToyListOn);
		Assert.False (item.toy.activeSelf);
		// While isToyListOn stays set, a tap does not open the hidden list again. Only the end
		// event, which clears the flag, lets the next tap reopen it.
		open.toyList.SetActive (false);
		Scene.Tap (2f, 4f);
		Assert.False (open.toyList.activeSelf);
		open.toyList.SetActive (true);
		open.toyList.SendMessage ("atAnimEnd");
		Assert.False (open.toyList.activeSelf || CheckListController.isToyListOn);
		Scene.Tap (2f, 4f);
		Assert.True (open.toyList.activeSelf);

		// Picking the toy item shows the ball, marks isTaskComplete[6] and raises the dialog's
		// "on" flag.
		Scene.Tap (-1f, 2f);
		Assert.True (item.toy.activeSelf && CheckListController.isTaskComplete [6]);
		Assert.True (item.toyDialog.GetComponent<Animator> ().GetBool ("on"));
		// The drag passes (3, 4) and ends at (5, 8). The ball is still expected at (2.08, 5.2),
		// kept within its box.
		Scene.Drag (new Vector2 (1f, 0f), new Vector2 (3f, 4f), new Vector2 (5f, 8f));
		Assert.Equal (new Vector3 (2.08f, 5.2f, 0f), item.toy.transform.position);
		// Clears "on" so that the cancel tap can be seen setting it again.
		item.toyDialog.GetComponent<Animator> ().ResetTrigger ("on");
		Scene.Tap (-2f, 4f);
		Assert.True (item.toyDialog.GetComponent<Animator> ().GetBool ("on"));
	}
}
