/*
 * Checks the scripts whose effects depend on frame counts, elapsed frame time or held buttons.
 * Each test builds the objects a script waits on in an inactive, disabled or alpha-0 state. It
 * then advances time only through EngineHost.Run or Seconds, in steps sized to land just before
 * and just after the moment the script should act, so each pair of asserts brackets that moment.
 * Buttons are held by adding names to Input.buttons and released by clearing it.
 */
using UnityEngine;
using Xunit;

/// <summary>What frames, time and buttons set off.</summary>
public class TimedTests : SceneTest
{
	[Fact]
	public void LevelSpheresShowOnceTheFlagOrTheSavedKeyIsSet ()
	{
		// These flags are static and EngineHost.Reset doesn't clear them, so the test sets them
		// itself.
		ActivateLevels.level3activate = ActivateLevels3.level5activate = false;
		GameObject[] spheres = { Thing(), Thing(), Thing(), Thing() };
		foreach (GameObject sphere in spheres)
			sphere.SetActiveRecursively(false);
		GameObject levels = new GameObject("levels");
		levels.AddComponent<ActivateLevels>().level3sfera = spheres[0];
		levels.AddComponent<ActivateLevels2>().level4sfera = spheres[1];
		levels.AddComponent<ActivateLevels3>().level5sfera = spheres[2];
		levels.AddComponent<ActivateLevels4>().level6sfera = spheres[3];
		Seconds(0.1f);
		Assert.All(spheres, s => Assert.False(s.activeSelf));
		ActivateLevels.level3activate = ActivateLevels3.level5activate = true;
		// The other two spheres are shown by saved keys rather than by flags.
		PlayerPrefs.SetInt("attivalevel4.3", 1);
		PlayerPrefs.SetInt("attivalevel6.3", 1);
		Seconds(0.02f);
		// Clearing them before the assertion leaves them false for later tests even when it fails.
		ActivateLevels.level3activate = ActivateLevels3.level5activate = false;
		Assert.All(spheres, s => Assert.True(s.activeSelf));
	}

	[Fact]
	public void ClipSpeedsAreSetEveryFrame ()
	{
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<Animation>();
		AnimationReverse reverse = enemy.AddComponent<AnimationReverse>();
		reverse.animationobject = enemy;
		reverse.animationstring = "walk";
		AnimationSpeedUp speedUp = enemy.AddComponent<AnimationSpeedUp>();
		speedUp.nemico = enemy;
		speedUp.tipoanimazione = "run";
		speedUp.velocitaanimaz = 3;
		AnimationSpeedUp2 speedUp2 = enemy.AddComponent<AnimationSpeedUp2>();
		speedUp2.nemico = enemy;
		speedUp2.tipoanimazione = "fly";
		speedUp2.velocitaanimaz = 0.5f;
		Seconds(0.02f);
		Assert.Equal(-1, enemy.animation["walk"].speed);
		Assert.Equal(3, enemy.animation["run"].speed);
		Assert.Equal(0.5f, enemy.animation["fly"].speed);
	}

	[Fact]
	public void WhiteFadesMoveAlphaEachFrameAndTheLateOneWaits ()
	{
		GameObject up = Shown(0), down = Shown(1), late = Shown(1);
		new GameObject("up").AddComponent<BiancoAssolvenza>().biancodissolvenza = up;
		BiancoDissolvenza fadeOut = new GameObject("down").AddComponent<BiancoDissolvenza>();
		fadeOut.biancodissolvenza = down;
		fadeOut.i = 2;
		DissolvenzaDopoTot lateFade = new GameObject("late").AddComponent<DissolvenzaDopoTot>();
		lateFade.dissolvenza = late;
		lateFade.i = 1;
		// Ten frames of 0.5 s: up rises from 0 to 0.13 and down falls from 1 to 0.8, while late
		// stays at 1; two more frames take late to 0.98.
		EngineHost.Run(10, 0.5f);
		Assert.Equal(0.13f, Alpha(up), 4);
		Assert.Equal(0.8f, Alpha(down), 4);
		Assert.Equal(1, Alpha(late));
		EngineHost.Run(2, 0.5f);
		Assert.Equal(0.98f, Alpha(late), 4);
	}

	[Fact]
	public void CharacterAppearsAfterTheOpeningShot ()
	{
		GameObject woodle = new GameObject("woodle");
		woodle.SetActiveRecursively(false);
		new GameObject("camera").AddComponent<CameraIniziale>().woodle = woodle;
		// 175 frames reach about 3.5 s with the character still hidden; ten more, to about 3.7 s,
		// show it.
		Seconds(3.5f);
		Assert.False(woodle.activeSelf);
		Seconds(0.2f);
		Assert.True(woodle.activeSelf);
	}

	[Fact]
	public void BulletHitFadesTheTextInForTwoSeconds ()
	{
		GameObject text = Shown(0);
		GameObject cubboy = Thing();
		CubBoyWhyHit hit = cubboy.AddComponent<CubBoyWhyHit>();
		hit.whyhittingscritta = text;
		// A Player touch leaves the text at 0; only a Bullet starts the fade.
		Enter(cubboy, Thing("Player"));
		Seconds(0.5f);
		Assert.Equal(0, Alpha(text));
		Enter(cubboy, Thing("Bullet"));
		Seconds(1);
		// An alpha of 0.5 after one second is a rise of 0.5 per second.
		Assert.Equal(0.5f, Alpha(text), 3);
		Seconds(1.5f);
		// The range allows for float drift over 125 frames; the next half second changes nothing
		// once the fade has run its two seconds.
		float shown = Alpha(text);
		Assert.InRange(shown, 0.99f, 1.02f);
		Seconds(0.5f);
		Assert.Equal(shown, Alpha(text));
	}

	[Fact]
	public void IntroDialoguesFadeOnceTheEarthShowsThenHandOverToTheCharacter ()
	{
		GameObject earth = Shown(0);
		earth.renderer.enabled = false;
		GameObject first = Shown(0), second = Shown(0);
		Dialogo1 dialogue1 = new GameObject("dialogue1").AddComponent<Dialogo1>();
		dialogue1.dialogo1 = first;
		dialogue1.terraparticles = earth;
		DialogueFade dialogue2 = new GameObject("dialogue2").AddComponent<DialogueFade>();
		dialogue2.terraparticles = earth;
		dialogue2.dialogo2 = second;
		GameObject camera1 = new GameObject("camera1"), camera2 = new GameObject("camera2");
		GameObject playable = new GameObject("playable"), cutsceneWoodle = new GameObject("cutscene"), drop = new GameObject("drop");
		camera2.SetActiveRecursively(false);
		playable.SetActiveRecursively(false);
		drop.SetActiveRecursively(false);
		dialogue2.maincamera1 = camera1;
		dialogue2.maincamera2 = camera2;
		dialogue2.woodlecomandabile = playable;
		dialogue2.woodlenoncomandabile = cutsceneWoodle;
		dialogue2.waterdrop = drop;
		// While the earth's renderer is off, nothing starts, even over 20 s.
		Seconds(20);
		Assert.Equal(0, Alpha(first));
		Assert.Equal(0, Alpha(second));

		earth.renderer.enabled = true;
		Seconds(6);
		// The stub's Color isn't clamped, so a fade can pass 1 or 0, which these asserts rely on.
		Assert.True(Alpha(first) > 1);
		Assert.Equal(0, Alpha(second));
		Seconds(12);
		Assert.True(Alpha(first) < 0);
		Assert.True(Alpha(second) > 1);
		// Counting from when the earth shows: first is in by 6 s; by 18 s first is out and second
		// is in; by 28 s the playable character, second camera and drop are on, and the cutscene
		// character and first camera are off.
		Assert.False(playable.activeSelf);
		Seconds(10);
		Assert.True(playable.activeSelf && camera2.activeSelf && drop.activeSelf);
		Assert.False(cutsceneWoodle.activeSelf || camera1.activeSelf);
	}

	[Fact]
	public void EndingFadesTheDialoguesTurnsOnTheWhiteFadeAndMusicAndLoadsLevelEleven ()
	{
		GameObject camera = new GameObject("camera");
		BiancoAssolvenza white = camera.AddComponent<BiancoAssolvenza>();
		// Run sends no Update to disabled behaviours, so these act only once DialogoFinale enables
		// them.
		white.enabled = false;
		white.biancodissolvenza = Shown(0);
		MusicaFadeOut music = camera.AddComponent<MusicaFadeOut>();
		music.enabled = false;
		music.soundtrack = new GameObject("soundtrack");
		music.soundtrack.AddComponent<AudioSource>();
		music.volume = 1;
		DialogoFinale ending = new GameObject("ending").AddComponent<DialogoFinale>();
		ending.dialogo1 = Shown(0);
		ending.dialogo2 = Shown(0);
		ending.telecamera = camera;
		Seconds(8.9f);
		Assert.True(Alpha(ending.dialogo1) > 1 && Alpha(ending.dialogo2) > 1);
		Assert.False(white.enabled || music.enabled);
		Seconds(2);
		Assert.True(white.enabled && music.enabled);
		Assert.True(Alpha(ending.dialogo2) < 1);
		// At 10.9 s the fade and music are on and the volume is between 0.3 and 0.4, but no level
		// is loaded yet.
		Assert.InRange(music.soundtrack.audio.volume, 0.3f, 0.4f);
		Assert.Equal(0, Application.loadedLevel);
		// Level 11 loads between 10.9 and 12.1 s.
		Seconds(1.2f);
		Assert.Equal(11, Application.loadedLevel);
		Seconds(1);
		// AudioSource.volume stops at 0, so the music fade ends there.
		Assert.Equal(0, music.soundtrack.audio.volume);
	}

	[Fact]
	public void SnowballIsGoneOneSecondAfterItWakes ()
	{
		GameObject snowball = new GameObject("snowball");
		new GameObject("thrower").AddComponent<DistruggiPallaDiNeve>().palladineve = snowball;
		// The thrower wakes in the first frame, at 0.02 s, so the snowball goes at about 1.02 s:
		// it is still there at 0.9 s and gone by 1.1 s.
		Seconds(0.9f);
		Assert.NotNull(GameObject.Find("snowball"));
		Seconds(0.2f);
		Assert.Null(GameObject.Find("snowball"));
	}

	[Fact]
	public void FallFadesToWhiteAndRestartsTheCharacterEveryTime ()
	{
		GameObject woodle = Thing("Player", "woodle");
		ThirdPersonCamera follow = woodle.AddComponent<ThirdPersonCamera>();
		GameObject ouch = new GameObject("ouchwoodle");
		ouch.AddComponent<AudioSource>();
		GameObject fade = Shown(0);
		fade.name = "Assolvenza";
		fade.renderer.enabled = false;
		BiancoAssolvenza white = fade.AddComponent<BiancoAssolvenza>();
		white.enabled = false;
		white.biancodissolvenza = fade;
		GameObject hole = Thing();
		FallDown fall = hole.AddComponent<FallDown>();
		fall.woodle = woodle;
		fall.restarty = 1;
		// Two falls in a row check that the first fall leaves nothing behind.
		for (int falls = 0; falls < 2; falls++)
		{
			// With no controller on the character, only the test and FallDown move it.
			woodle.transform.position = new Vector3(5, -20, 5);
			// Stopping the sound first makes isPlaying report this fall only.
			ouch.audio.Stop();
			Enter(hole, woodle);
			Seconds(1.5f);
			Assert.True(ouch.audio.isPlaying && fade.renderer.enabled && white.enabled);
			Assert.True(Alpha(fade) > 0.9f);
			Assert.False(follow.enabled);
			Seconds(0.6f);
			// The restart point is (0, restarty, 0).
			Assert.Equal(new Vector3(0, 1, 0), woodle.transform.position);
			Assert.True(follow.enabled);
			Assert.False(white.enabled || fade.renderer.enabled);
			Assert.Equal(0, Alpha(fade));
		}
	}

	[Fact]
	public void CursorIsHidden ()
	{
		new GameObject("mouse").AddComponent<HideMouse>();
		Seconds(0.02f);
		Assert.False(Screen.showCursor);
	}

	[Fact]
	public void TitleScreenFadesTitlesInThenOutAndStartsTheCutscene ()
	{
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Animation>();
		SoundTrackFadeout soundtrackFade = camera.AddComponent<SoundTrackFadeout>();
		soundtrackFade.enabled = false;
		soundtrackFade.soundtrack = new GameObject("soundtrack");
		soundtrackFade.soundtrack.AddComponent<AudioSource>();
		GameObject first = Shown(0), second = Shown(0), woodle = new GameObject("woodle"), earth = Shown(0);
		first.AddComponent<AudioSource>().enabled = false;
		second.AddComponent<AudioSource>().enabled = false;
		woodle.AddComponent<Animation>();
		woodle.AddComponent<AudioSource>().enabled = false;
		earth.renderer.enabled = false;
		Inizio title = new GameObject("title").AddComponent<Inizio>();
		title.cameraanimazione = camera;
		title.woodlecinematica = woodle;
		title.terraparticles = earth;
		title.soundprimo = first;
		title.soundsecondo = second;
		Seconds(0.2f);
		Assert.False(soundtrackFade.enabled || first.audio.enabled);

		Input.buttons.Add("Jump");
		Seconds(0.02f);
		// A button counts as held only while its name is in Input.buttons, so clearing it after
		// one frame makes a single-frame press.
		Input.buttons.Clear();
		Assert.True(soundtrackFade.enabled && first.audio.enabled);
		Seconds(1.5f);
		Assert.InRange(Alpha(first), 0.98f, 1);
		// Both titles fade in together, but the second's sound waits for PadA.
		Assert.Equal(Alpha(first), Alpha(second));
		Assert.False(second.audio.enabled);
		float volume = soundtrackFade.soundtrack.audio.volume;
		Seconds(0.02f);
		// One 0.02 s frame takes 0.004 off the volume, which is 0.2 per second.
		Assert.Equal(volume - 0.004f, soundtrackFade.soundtrack.audio.volume, 4);

		Input.buttons.Add("PadA");
		Seconds(0.02f);
		Input.buttons.Clear();
		Assert.True(second.audio.enabled);
		Seconds(2.1f);
		// The camera clip starts between 2.1 and 2.3 s after the PadA frame, along with the
		// character's animation and sound and the earth.
		Assert.False(camera.animation.IsPlaying("CameraCinematica2"));
		Assert.True(Alpha(first) < 0.2f);
		Seconds(0.2f);
		Assert.True(camera.animation.IsPlaying("CameraCinematica2") && woodle.animation.isPlaying);
		Assert.True(woodle.audio.enabled && earth.renderer.enabled);
	}

	[Fact]
	public void JumpButtonPlaysJump ()
	{
		GameObject woodle = new GameObject("woodle");
		woodle.AddComponent<Animation>();
		woodle.AddComponent<JumpAnimation>().woodle = woodle;
		Seconds(0.02f);
		Assert.False(woodle.animation.IsPlaying("Jump"));
		Input.buttons.Add("Jump");
		Seconds(0.02f);
		Assert.True(woodle.animation.IsPlaying("Jump"));
	}

	[Fact]
	public void ParticlesStopHalfASecondAfterTheyStart ()
	{
		GameObject berries = new GameObject("berries"), earth = Shown(0);
		berries.AddComponent<ParticleEmitter>();
		new GameObject("score").AddComponent<PunteggioParticles>().particlespunteggio = berries;
		earth.AddComponent<ParticleEmitter>();
		earth.renderer.enabled = false;
		new GameObject("earth").AddComponent<TerraParticles>().terraparticles = earth;
		Seconds(0.4f);
		// The berry emitter stops between 0.4 and 0.6 s.
		Assert.True(berries.particleEmitter.emit);
		Seconds(0.2f);
		Assert.False(berries.particleEmitter.emit);

		Seconds(5);
		// The earth emitter keeps going while its renderer is off, and stops between 2.9 and 3.1 s
		// after the renderer is shown.
		Assert.True(earth.particleEmitter.emit);
		earth.renderer.enabled = true;
		Seconds(2.9f);
		Assert.True(earth.particleEmitter.emit);
		Seconds(0.2f);
		Assert.False(earth.particleEmitter.emit);
	}

	[Fact]
	public void IntroIsSkippedTheSecondTimeOnly ()
	{
		SaltoIntroSecondaVolta skip = new GameObject("skip").AddComponent<SaltoIntroSecondaVolta>();
		skip.livello = 6;
		Seconds(0.1f);
		// With no saved key, the level isn't loaded.
		Assert.Equal(0, Application.loadedLevel);
		new GameObject("seen").AddComponent<SaltoIntroSecondaVoltaSetVariabile>();
		Seconds(0.02f);
		// After one frame the key is saved and level 6 is loaded.
		Assert.Equal(1, PlayerPrefs.GetInt("saltolivello6"));
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void HoldingStartForTwoHundredFramesSkipsTheLevel ()
	{
		new GameObject("skip").AddComponent<SaltoLivello>().livello = 3;
		Input.buttons.Add("StartTastiera");
		EngineHost.Run(199, 0.02f);
		// The skip counts frames held: 199 frames load nothing, and the 200th loads level 3.
		Assert.Equal(0, Application.loadedLevel);
		EngineHost.Run(1, 0.02f);
		Assert.Equal(3, Application.loadedLevel);
	}
}
