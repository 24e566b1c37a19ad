/*
 * Tests trigger-driven game components by building bare game objects, attaching the component
 * under test and filling its public fields before any touch. Each test then drives the component
 * with enter and exit touches by objects given tag-like names, simulated time through Seconds and
 * input axes. It asserts on audio, renderers, colliders, cameras, camera distance and height, and
 * the loaded level. Static fields and PlayerPrefs keep their values from one test to the next, so
 * tests that read them set them first.
 */
using UnityEngine;
using Xunit;

/// <summary>What a touch sets off.</summary>
public class TriggerTests : SceneTest
{
	[Fact]
	public void WaterSoundPlaysWhilePlayerIsInsideOnly ()
	{
		GameObject water = new GameObject("water");
		water.AddComponent<AudioSource>();
		GameObject zone = Thing();
		zone.AddComponent<AttivaAudio>().audiowater = water;
		// A touch by "Player2" must not start the sound, and its exit must not stop it. Only the
		// "Player" enter and exit toggle playback.
		Enter(zone, Thing("Player2"));
		Assert.False(water.audio.isPlaying);
		Enter(zone, Thing("Player"));
		Assert.True(water.audio.isPlaying);
		Exit(zone, Thing("Player2"));
		Assert.True(water.audio.isPlaying);
		Exit(zone, Thing("Player"));
		Assert.False(water.audio.isPlaying);
	}

	[Fact]
	public void LeafOpensOnlyOnceTheSavedScoresReachTheNeededScore ()
	{
		GameObject leaf = Shown(1);
		leaf.AddComponent<BoxCollider>().enabled = false;
		Material open = new Material();
		AttivaPowerup powerup = new GameObject("powerup").AddComponent<AttivaPowerup>();
		powerup.foglia = leaf;
		powerup.fogliamaterial = open;
		powerup.punteggionecessario = 10;
		// Levels 1 to 6 score 1 each, and level 7 scores 3 and then 4. That gives 6 + 3 = 9, below
		// the needed 10, and then 6 + 4 = 10, which reaches it, so the threshold is inclusive.
		for (int level = 1; level <= 7; level++)
			PlayerPrefs.SetInt("punteggiolevel" + level, 1);
		PlayerPrefs.SetInt("punteggiolevel7", 3);
		// The scores are read only as time passes, so each assertion follows a short advance of
		// time.
		Seconds(0.02f);
		Assert.False(leaf.collider.enabled);
		Assert.NotSame(open, leaf.renderer.material);
		PlayerPrefs.SetInt("punteggiolevel7", 4);
		Seconds(0.02f);
		Assert.True(leaf.collider.enabled);
		Assert.Same(open, leaf.renderer.material);
	}

	[Fact]
	public void PickedLeafSetsTheLeafMaterialForEveryLeaf ()
	{
		Material[] materials = { new Material(), new Material(), new Material() };
		GameObject[] woodles = new GameObject[3];
		GameObject[] leaves = new GameObject[3];
		// The selection is static and outlives a test, so it is reset here for the first assertion
		// to hold.
		AttivaPowerupAWoodle.fogliaselezionata = 0;
		for (int n = 0; n < 3; n++)
		{
			woodles[n] = Shown(1);
			leaves[n] = Thing();
			leaves[n].AddComponent<AudioSource>();
			AttivaPowerupAWoodle leaf = leaves[n].AddComponent<AttivaPowerupAWoodle>();
			leaf.fogliawoodle = woodles[n];
			leaf.fogliamateriale = materials[0];
			leaf.fogliamateriale2 = materials[1];
			leaf.fogliamateriale3 = materials[2];
			// Leaf types run from 1 to 3, so leaves[1] has type 2 and should pick
			// fogliamateriale2, which is materials[1].
			leaf.tipofoglia = n + 1;
		}
		// A "Bullet" touch must leave the selection at 0.
		Enter(leaves[2], Thing("Bullet"));
		Assert.Equal(0, AttivaPowerupAWoodle.fogliaselezionata);
		Enter(leaves[1], Thing("Player2"));
		Assert.True(leaves[1].audio.isPlaying);
		// The touched leaf's own woodle takes the material at once. The other woodles take it only
		// after time passes.
		Assert.Same(materials[1], woodles[1].renderer.material);
		Seconds(0.02f);
		Assert.All(woodles, w => Assert.Same(materials[1], w.renderer.material));
	}

	[Fact]
	public void ScarfShowsOncePickedInTheHouseLevelOnly ()
	{
		AttivaSciarpaaWoodle.sciarpaattivata = 0;
		GameObject zone = Thing();
		zone.AddComponent<AudioSource>();
		AttivaSciarpaaWoodle scarf = zone.AddComponent<AttivaSciarpaaWoodle>();
		GameObject[] meshes = { Shown(1), Shown(1), Shown(1) };
		foreach (GameObject mesh in meshes)
			mesh.renderer.enabled = false;
		scarf.sciarpawoodlemesh1 = meshes[0];
		scarf.sciarpawoodlemesh2 = meshes[1];
		scarf.sciarpawoodlemesh3 = meshes[2];
		// While levelcasetta is false, picking the scarf shows none of the meshes.
		Enter(zone, Thing("Player"));
		Seconds(0.02f);
		Assert.All(meshes, m => Assert.False(m.renderer.enabled));
		scarf.levelcasetta = true;
		Enter(zone, Thing("Player"));
		Seconds(0.02f);
		Assert.All(meshes, m => Assert.True(m.renderer.enabled));
	}

	/// <summary>
	/// Sets the Camera and its AudioListener to the same state, so that a swap can be checked on
	/// both.
	/// </summary>
	static Camera NewCamera (bool on)
	{
		GameObject o = new GameObject("camera");
		o.AddComponent<AudioListener>().enabled = on;
		Camera camera = o.AddComponent<Camera>();
		camera.enabled = on;
		return camera;
	}

	[Fact]
	public void CameraSwitchesSwapCamerasAndListeners ()
	{
		// Only first starts active, and the zone must hand both camera and listener to second.
		Camera first = NewCamera(true), second = NewCamera(false), inside = NewCamera(false);
		GameObject zone = Thing();
		AttivaTelecamera2 swap = zone.AddComponent<AttivaTelecamera2>();
		swap.maincamera = first;
		swap.maincamera2 = second;
		Enter(zone, Thing("Player"));
		Assert.False(first.enabled || first.GetComponent<AudioListener>().enabled);
		Assert.True(second.enabled && second.GetComponent<AudioListener>().enabled);

		// Entering "into" switches from second to inside, and entering "outOf" switches back.
		GameObject into = Thing(), outOf = Thing();
		MainCamera2Interno interior = into.AddComponent<MainCamera2Interno>();
		interior.maincamera = second;
		interior.maincamera2interno = inside;
		MainCamera2InternoFalse exterior = outOf.AddComponent<MainCamera2InternoFalse>();
		exterior.maincamera = second;
		exterior.maincamera2interno = inside;
		Enter(into, Thing("Player"));
		Assert.True(inside.enabled && !second.enabled);
		Enter(outOf, Thing("Player"));
		Assert.True(!inside.enabled && second.enabled);

		GameObject later = new GameObject("later");
		// "later" starts inactive, and the activator must turn it on between 2.9 and 3.1 seconds
		// of simulated time.
		later.SetActiveRecursively(false);
		new GameObject("activate").AddComponent<MainCamera2Activate>().maincamera2 = later;
		Seconds(2.9f);
		Assert.False(later.activeSelf);
		Seconds(0.2f);
		Assert.True(later.activeSelf);
	}

	[Fact]
	public void DialogueShowsOrHidesWhenPlayerEnters ()
	{
		GameObject dialogue = Shown(1);
		GameObject zone = Thing();
		zone.AddComponent<DisattivaAttivaDialogo>().dialogo = dialogue;
		// A "Player2" touch leaves the dialogue shown, and a "Player" touch hides it.
		Enter(zone, Thing("Player2"));
		Assert.True(dialogue.renderer.enabled);
		Enter(zone, Thing("Player"));
		Assert.False(dialogue.renderer.enabled);
	}

	[Fact]
	public void LevelSphereHitLoadsItsLevelTwoSecondsLater ()
	{
		GameObject fade = new GameObject("fade");
		BiancoAssolvenza white = fade.AddComponent<BiancoAssolvenza>();
		// The fade stays disabled until the sphere is hit.
		white.enabled = false;
		white.biancodissolvenza = Shown(0);
		GameObject sphere = Thing();
		sphere.AddComponent<AudioSource>();
		LevelSelect select = sphere.AddComponent<LevelSelect>();
		select.levelselect = sphere;
		select.assolvenza = fade;
		select.numerolivello = 4;
		// A "Player" touch must not count as a hit, and only "Bullet" sets colpito.
		Enter(sphere, Thing("Player"));
		Assert.False(select.colpito);
		Enter(sphere, Thing("Bullet"));
		Assert.True(sphere.audio.isPlaying);
		Assert.True(white.enabled);
		// The level must not load before 1.9 s but must be loaded by 2.1 s, with loadedLevel
		// moving from 0 to numerolivello 4.
		Seconds(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Seconds(0.2f);
		Assert.Equal(4, Application.loadedLevel);

		white.enabled = false;
		GameObject plain = Thing();
		plain.AddComponent<AudioSource>();
		LevelSelect noWhite = plain.AddComponent<LevelSelect>();
		noWhite.levelselect = plain;
		// With schermobianco set and no assolvenza given, a hit must leave the earlier fade
		// disabled.
		noWhite.schermobianco = true;
		Enter(plain, Thing("Bullet"));
		Assert.False(white.enabled);
	}

	[Fact]
	public void CameraAngleZonesPlayTheAnimationAndSwitchTheBlocks ()
	{
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Animation>();
		Collider[] blocks = new Collider[6];
		for (int n = 0; n < 6; n++)
			blocks[n] = Thing().collider;
		// Blocks 0 and 5 start enabled, and blocks 1 to 4 start disabled.
		blocks[1].enabled = blocks[2].enabled = blocks[3].enabled = blocks[4].enabled = false;

		GameObject zone1 = Thing();
		MainCameraChangeAngolazione1 angle1 = zone1.AddComponent<MainCameraChangeAngolazione1>();
		angle1.maincamera = camera;
		angle1.animazione = "Angolo1";
		// Entering zone1 enables bloccochange (block 1). Leaving it disables bloccochange2 (block
		// 0) and bloccochangestesso (block 5).
		angle1.bloccochange = blocks[1].gameObject;
		angle1.bloccochange2 = blocks[0].gameObject;
		angle1.bloccochangestesso = blocks[5].gameObject;
		Enter(zone1, Thing("Player"));
		Assert.True(camera.animation.IsPlaying("Angolo1"));
		Assert.True(blocks[1].enabled);
		Exit(zone1, Thing("Player"));
		Assert.False(blocks[0].enabled || blocks[5].enabled);

		GameObject zone2 = Thing();
		MainCameraChangeAngolazione2 angle2 = zone2.AddComponent<MainCameraChangeAngolazione2>();
		angle2.maincamera = camera;
		angle2.animazione = "Angolo2";
		angle2.bloccochange = blocks[2].gameObject;
		angle2.bloccochange2 = blocks[3].gameObject;
		// Zone2's bloccochangestesso is block 1, so leaving zone2 turns off what zone1 turned on.
		// Block 4 is never assigned and must stay off.
		angle2.bloccochangestesso = blocks[1].gameObject;
		Enter(zone2, Thing("Player"));
		Assert.True(camera.animation.IsPlaying("Angolo2"));
		Assert.True(blocks[2].enabled && blocks[3].enabled);
		Exit(zone2, Thing("Player"));
		Assert.False(blocks[1].enabled);
		Assert.False(blocks[4].enabled);
	}

	[Fact]
	public void CameraZonesMoveDistanceAndHeightToTheirBound ()
	{
		GameObject woodle = new GameObject("WoodlePrefab");
		ThirdPersonCamera follow = woodle.AddComponent<ThirdPersonCamera>();
		GameObject player = Thing("Player");

		GameObject zone = Thing();
		MainCameraChangeDistance farther = zone.AddComponent<MainCameraChangeDistance>();
		farther.woodle = woodle;
		farther.DistanzaMax = 9;
		Enter(zone, player);
		Seconds(2);
		// The range 9 to 9.05 allows the distance to pass DistanzaMax by at most a small last
		// step.
		Assert.InRange(follow.distance, 9, 9.05f);

		zone = Thing();
		MainCameraChangeDistance2 nearer = zone.AddComponent<MainCameraChangeDistance2>();
		nearer.woodle = woodle;
		nearer.DistanzaMaxMin = 8;
		Enter(zone, player);
		Seconds(2);
		// Here the bound is approached from above, so 7.95 to 8 allows a small undershoot below
		// DistanzaMaxMin.
		Assert.InRange(follow.distance, 7.95f, 8);

		zone = Thing();
		MainCameraChangeDistanceRavvicinata close = zone.AddComponent<MainCameraChangeDistanceRavvicinata>();
		close.woodle = woodle;
		close.distanzavicino = 3;
		Enter(zone, player);
		Seconds(0.1f);
		// The close zone sets the distance to 3 at once. After the exit, a distance of 8 set by
		// hand stays 8, so the zone no longer forces it.
		Assert.Equal(3, follow.distance);
		Exit(zone, player);
		follow.distance = 8;
		Seconds(0.1f);
		Assert.Equal(8, follow.distance);

		zone = Thing();
		MainCameraChangeHeight lower = zone.AddComponent<MainCameraChangeHeight>();
		lower.woodle = woodle;
		// With steps of 0.1, the height falls to altezza 2 within a second and may stop up to 0.1
		// above it.
		lower.spostamento = 0.1f;
		lower.altezza = 2;
		Enter(zone, player);
		Seconds(1);
		Assert.InRange(follow.height, 1.9f, 2);

		zone = Thing();
		// No woodle is assigned here, yet the same follower's height must reach 4 to 4.05.
		zone.AddComponent<MainCameraChangeHeight2>().altezza = 4;
		Enter(zone, player);
		Seconds(2);
		Assert.InRange(follow.height, 4, 4.05f);
	}

	[Fact]
	public void StickZoomsFromTwoAndAHalfAndAStrongMoveBringsItBack ()
	{
		GameObject woodle = new GameObject("woodle");
		ThirdPersonCamera follow = woodle.AddComponent<ThirdPersonCamera>();
		follow.distance = 5;
		woodle.AddComponent<ChangeDistance>().woodle = woodle;
		// A positive Mouse Y widens the distance beyond its starting 5.
		Input.axes["Mouse Y"] = 0.4f;
		Seconds(0.5f);
		Assert.True(follow.distance > 5);

		Input.axes["Mouse Y"] = -0.4f;
		Seconds(2);
		// A negative axis drives the distance below 2.5. After that it stops changing, so some
		// lower floor holds it.
		float below = follow.distance;
		Assert.True(below < 2.5f);
		Seconds(0.5f);
		Assert.Equal(below, follow.distance);

		Input.axes["Mouse Y"] = 0;
		// A right stick value of 0.8 snaps the distance back to exactly 2.5 within one short step.
		Input.axes["Xbox360ControllerRightY"] = 0.8f;
		Seconds(0.02f);
		Assert.Equal(2.5f, follow.distance);
	}

	[Fact]
	public void WaterDropCutsceneFadesInAndLoadsItsLevel ()
	{
		GameObject fade = Shown(0);
		WaterDropCinematica cutscene = fade.AddComponent<WaterDropCinematica>();
		cutscene.enabled = false;
		cutscene.level = 7;
		cutscene.assolvenza = fade;
		GameObject zone = Thing();
		zone.AddComponent<WaterDropCinematicaActivate>().assolvenzagameobject = fade;
		// A "Player2" touch must leave the cutscene disabled.
		Enter(zone, Thing("Player2"));
		Assert.False(cutscene.enabled);
		Enter(zone, Thing("Player"));
		// After a "Player" touch, alpha exceeds 1 by 3.9 s. Level 7 loads between 3.9 and 4.1 s.
		Seconds(3.9f);
		Assert.True(Alpha(fade) > 1);
		Assert.Equal(0, Application.loadedLevel);
		Seconds(0.2f);
		Assert.Equal(7, Application.loadedLevel);
	}
}
