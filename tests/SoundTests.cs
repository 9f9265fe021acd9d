/*
 * Checks the sound toggle button, the background music's lifetime across level loads, and
 * soundHandLer's static playback. State is shared through AppController's static flags and
 * SoundInit.AudioBegin, which Scene.New resets.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void SoundButtonTogglesSwitchAndIconAndEffectsPlayOnlyWhileOn ()
	{
		Scene.New ();
		sound button = Scene.Add<sound> ("Sound", 2f, 4f, 1f);
		SpriteRenderer icon = button.gameObject.AddComponent<SpriteRenderer> ();
		button.onSprite = new Sprite ();
		button.offSprite = new Sprite ();
		MudDeActivator mud = Scene.Add<MudDeActivator> ("Mud");
		AudioSource effect = mud.gameObject.AddComponent<AudioSource> ();
		effect.clip = new AudioClip ("splash", 5f);
		// The mud starts inactive; each later activation is the moment its splash effect either
		// starts or stays silent, depending on AppController.isSound.
		mud.gameObject.SetActive (false);
		Scene.Load ();
		Assert.Same (button.onSprite, icon.sprite);

		Scene.Tap (2f, 4f);
		Assert.False (AppController.isSound);
		Assert.Same (button.offSprite, icon.sprite);
		mud.gameObject.SetActive (true);
		Assert.False (effect.isPlaying);

		mud.gameObject.SetActive (false);
		// A tap at (2,2) misses the 1-unit collider at (2,4), so the sound setting must not
		// change.
		Scene.Tap (2f, 2f);
		Assert.False (AppController.isSound);
		Scene.Tap (2f, 4f);
		Assert.True (AppController.isSound);
		Assert.Same (button.onSprite, icon.sprite);
		mud.gameObject.SetActive (true);
		Assert.True (effect.isPlaying);
	}

	[Fact]
	public void MusicStartsOnceLoopsSurvivesLoadsAndAudioLetsItStartAgain ()
	{
		Scene.New ();
		SoundInit music = Scene.Add<SoundInit> ("GamePlayM");
		music.SoundClip = new AudioClip ("music", 60f);
		Scene.Load ();
		AudioSource playing = music.GetComponent<AudioSource> ();
		Assert.True (playing.isPlaying && playing.loop);

		// After a load, Begin builds the next scene. A second SoundInit must then get no
		// AudioSource while the first one keeps playing.
		Application.LoadLevel (2);
		Scene.Begin ();
		SoundInit again = Scene.Add<SoundInit> ("GamePlayM");
		Scene.Load ();
		Assert.True (music && playing.isPlaying);
		Assert.Null (again.GetComponent<AudioSource> ());

		Application.LoadLevel (3);
		Scene.Begin ();
		// An Audio component in the new scene lets music restart: the old music object is
		// destroyed and the new one plays.
		Scene.Add<Audio> ("Audio");
		SoundInit restarted = Scene.Add<SoundInit> ("GamePlayM");
		restarted.SoundClip = music.SoundClip;
		Scene.Load ();
		Assert.False (music);
		Assert.True (restarted.GetComponent<AudioSource> ().isPlaying);

		// Scene.New clears AudioBegin; with music off, loading must not set it.
		Scene.New ();
		AppController.isMusic = false;
		Scene.Add<SoundInit> ("GamePlayM");
		Scene.Load ();
		Assert.False (SoundInit.AudioBegin);
	}

	[Fact]
	public void PickingUpPlaysClipZeroOnceAndPlayClipPlaysTheAskedClip ()
	{
		Scene.New ();
		soundHandLer player = Scene.Sounds ();
		// The toy button sits at the origin with a 1-unit collider, so the tap below hits it.
		Scene.Add<ToyOn> ("ToyButton", 0f, 0f, 1f).toyList = Scene.Make ("ToyList");
		Scene.Load ();
		AudioSource source = player.GetComponent<AudioSource> ();
		Assert.False (source.isPlaying);

		Scene.Tap (0f, 0f);
		Assert.Same (player.sound [0], source.clip);
		Assert.True (source.isPlaying && !source.loop);

		// playClip and stopSound are static and reach the scene's single player; clip 1 plays
		// looped, unlike the pick-up clip.
		soundHandLer.playClip (1);
		Assert.Same (player.sound [1], source.clip);
		Assert.True (source.loop);
		soundHandLer.stopSound ();
		Assert.False (source.isPlaying);
	}
}
