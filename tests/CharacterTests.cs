/*
 * Checks the character scripts by building a scene with Thing, sending trigger messages with Enter
 * and Exit, running 0.02 s frames with Seconds and reading fields back. The water, ice, wind and
 * helper scripts are judged by what they leave in the controller's speed, smoothing and gravity
 * fields, and berries by the saved PlayerPrefs total. Scripts that sit on the character get the
 * message on its own object, with the other object's collider.
 */
using UnityEngine;
using Xunit;

/// <summary>The character, its camera, water, ice, wind and berries.</summary>
public class CharacterTests : SceneTest
{
	[Fact]
	public void MovementFollowsTheGaitAndWaterAndIceChangeIt ()
	{
		GameObject woodle = Thing("Player", "woodle");
		woodle.AddComponent<Animation>();
		ThirdPersonController controller = woodle.AddComponent<ThirdPersonController>();
		woodle.AddComponent<ColliderAcqua2>().woodle = woodle;
		woodle.AddComponent<ColliderGhiaccio>().woodle = woodle;
		ThirdPersonControllerPlayer2 helper = Thing("Player2").AddComponent<ThirdPersonControllerPlayer2>();
		Input.axes["Vertical"] = 1;
		Input.axes["Vertical2"] = 0.3f;
		Seconds(1);
		Assert.Equal(CharacterState2.Running, controller._characterState);
		// The stick at 1 gives the run target 8, and each frame closes 9 × 0.02 = 0.18 of the gap:
		// after 50 frames the speed is 8 × (1 − 0.82^50) ≈ 7.9996 and z ≈ 8 − 0.16 × 0.82 / 0.18 ≈
		// 7.27.
		Assert.InRange(controller.moveSpeed, 7.9f, 8);
		Assert.InRange(woodle.transform.position.z, 6, 8);
		Assert.Equal(2, woodle.animation["Running"].speed);
		// The helper reads only Vertical2; 0.3 is over 0.1 but not over 0.5, so it walks toward 4.
		Assert.Equal(CharacterState2.Walking, helper._characterState);
		Assert.InRange(helper.moveSpeed, 3.9f, 4);

		GameObject water = Thing("Acqua");
		Enter(woodle, water);
		Seconds(1);
		Assert.InRange(controller.moveSpeed, 4, 4.1f);
		Assert.Equal(1, woodle.animation["Running"].speed);

		Exit(woodle, water);
		Enter(woodle, Thing("Ghiaccio"));
		Seconds(0.5f);
		// On ice each frame closes 2 × 0.02 = 0.04 of the gap, so going from 4 toward 8 over 25
		// frames gives a speed of 8 − 4 × 0.96^25 ≈ 6.56.
		Assert.InRange(controller.moveSpeed, 6, 7);
	}

	[Fact]
	public void WindColumnLiftsTheCharacterWhoFallsBackAfter ()
	{
		GameObject woodle = Thing("Player", "woodle");
		ThirdPersonController controller = woodle.AddComponent<ThirdPersonController>();
		GameObject column = Thing();
		column.AddComponent<WindColonna>().woodle = woodle;
		Enter(column, woodle);
		Seconds(1);
		Assert.Equal(3, controller.gravity);
		Assert.InRange(woodle.transform.position.y, 10, 13.2f);

		Exit(column, woodle);
		Assert.Equal(40, controller.gravity);
		Seconds(1.5f);
		// The controller clamps y at the ground, so the fall ends at exactly 0.
		Assert.Equal(0, woodle.transform.position.y);
	}

	[Fact]
	public void WaterSlowsTheCharacterWithSplashAndSound ()
	{
		GameObject woodle = Thing("Player", "woodle");
		woodle.transform.position = new Vector3(1, 0, 2);
		ThirdPersonController controller = woodle.AddComponent<ThirdPersonController>();
		GameObject sound = new GameObject("sound");
		sound.AddComponent<AudioSource>();
		GameObject splash = new GameObject("splash");
		splash.SetActiveRecursively(false);
		ColliderAcqua water = woodle.AddComponent<ColliderAcqua>();
		water.woodle = woodle;
		water.audioacqua = sound;
		water.splashparticle = splash;
		GameObject lake = Thing("Acqua");

		Enter(woodle, lake);
		Assert.Equal(new[] { 2, 2, 4, 0.5f, 0.5f, 1 }, new[] { controller.walkSpeed, controller.trotSpeed, controller.runSpeed,
			controller.walkMaxAnimationSpeed, controller.trotMaxAnimationSpeed, controller.runMaxAnimationSpeed });
		Assert.True(sound.audio.isPlaying);
		// The original splash is inactive and Find skips inactive objects, so this reads an active
		// splash at the character's z of 2.
		Assert.Equal(2, GameObject.Find("splash").transform.position.z);

		Exit(woodle, lake);
		Assert.Equal(new[] { 4, 5, 8, 1.5f, 1, 2 }, new[] { controller.walkSpeed, controller.trotSpeed, controller.runSpeed,
			controller.walkMaxAnimationSpeed, controller.trotMaxAnimationSpeed, controller.runMaxAnimationSpeed });
		// FindLast takes the newest object named splash, because earlier ones stay in the scene
		// list.
		Assert.Equal(-0.35f, EngineHost.objects.FindLast(o => o.name == "splash").transform.position.y);
	}

	[Fact]
	public void SplashOnlyOnAcquaSchizzoAndTheHelperSlowsInWater ()
	{
		GameObject sound = new GameObject("sound");
		sound.AddComponent<AudioSource>();
		GameObject splash = new GameObject("splash");
		splash.SetActiveRecursively(false);
		GameObject zone = Thing();
		ColliderAcqua3 splashZone = zone.AddComponent<ColliderAcqua3>();
		splashZone.audioacqua = sound;
		splashZone.splashparticle = splash;
		Enter(zone, Thing("Acqua"));
		Assert.False(sound.audio.isPlaying);
		Assert.Null(GameObject.Find("splash"));
		Enter(zone, Thing("AcquaSchizzo"));
		Assert.True(sound.audio.isPlaying);
		Assert.NotNull(GameObject.Find("splash"));

		GameObject helper = Thing("Player2");
		ThirdPersonControllerPlayer2 controller = helper.AddComponent<ThirdPersonControllerPlayer2>();
		helper.AddComponent<ColliderAcquaAiutante>().woodle = helper;
		GameObject lake = Thing("Acqua");
		Enter(helper, lake);
		// The helper's water script also takes gravity from 40 to 20.
		Assert.Equal(new[] { 2f, 2, 4, 20 }, new[] { controller.walkSpeed, controller.trotSpeed, controller.runSpeed, controller.gravity });
		Exit(helper, lake);
		Assert.Equal(new[] { 4f, 5, 8, 40 }, new[] { controller.walkSpeed, controller.trotSpeed, controller.runSpeed, controller.gravity });
	}

	[Fact]
	public void IceLowersSpeedSmoothingUntilExit ()
	{
		GameObject woodle = Thing("Player");
		ThirdPersonController controller = woodle.AddComponent<ThirdPersonController>();
		woodle.AddComponent<ColliderGhiaccio>().woodle = woodle;
		GameObject helper = Thing("Player2");
		ThirdPersonControllerPlayer2 controller2 = helper.AddComponent<ThirdPersonControllerPlayer2>();
		helper.AddComponent<ColliderGhiaccioAiutante>().woodle = helper;
		GameObject ice = Thing("Ghiaccio");
		Enter(woodle, ice);
		Enter(helper, ice);
		Assert.Equal(2, controller.speedSmoothing);
		Assert.Equal(2, controller2.speedSmoothing);
		Exit(woodle, ice);
		Exit(helper, ice);
		Assert.Equal(9, controller.speedSmoothing);
		Assert.Equal(9, controller2.speedSmoothing);
	}

	[Fact]
	public void ThirdPersonCameraKeepsTheMainCameraBehindAndAbove ()
	{
		GameObject woodle = new GameObject("woodle");
		woodle.transform.position = new Vector3(1, 0, 10);
		ThirdPersonCamera follow = woodle.AddComponent<ThirdPersonCamera>();
		GameObject camera = new GameObject("camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Seconds(0.02f);
		// This is the character's (1, 0, 10) plus height 3, with distance 7 taken off z.
		Assert.Equal(new Vector3(1, 3, 3), camera.transform.position);

		follow.enabled = false;
		woodle.transform.position = new Vector3(5, 0, 5);
		// EngineHost.Run skips Update on a disabled behaviour, so the camera stays put.
		Seconds(0.02f);
		Assert.Equal(new Vector3(1, 3, 3), camera.transform.position);
	}

	[Fact]
	public void PickedBerriesAreAddedToTheSavedScoreOfTheFlaggedLevel ()
	{
		Application.LoadLevel(5);
		// The counts are static and EngineHost.Reset leaves them as they are, so entry 1 (build
		// index 5) is zeroed here.
		Berry.punteggioberries[1] = 0;
		PlayerPrefs.SetInt("punteggiolevel2", 10);
		GameObject hidden = new GameObject("hidden");
		hidden.AddComponent<Berry>();
		PunteggioBerry score = new GameObject("score").AddComponent<PunteggioBerry>();
		score.berryintrovabile = hidden;
		score.livello2 = true;
		GameObject berry1 = Thing("Untagged", "berry"), berry2 = Thing("Untagged", "berry");
		berry1.AddComponent<Berry>();
		berry2.AddComponent<Berry>();
		// This first run gives each script Awake and Start before any pick.
		Seconds(0.1f);
		Enter(berry1, Thing("Player"));
		Enter(berry2, Thing("Player2"));
		Seconds(0.1f);
		Assert.Null(GameObject.Find("berry"));
		Assert.Equal(12, PlayerPrefs.GetInt("punteggiolevel2"));
		// A further run still leaves 12, so the two picks are added to the saved 10 only once.
		Seconds(0.1f);
		Assert.Equal(12, PlayerPrefs.GetInt("punteggiolevel2"));
	}
}
