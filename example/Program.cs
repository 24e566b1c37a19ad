// The host's part, as the engine would do it: one small scene built in code (the character, its
// camera, water, two berries and the level's score), four seconds of frames with the stick pushed
// forward, and the triggers delivered where the character meets them.
using System;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		// Build index 3 is level 1 in Berry.livelli, so picked berries count toward level 1, whose
		// saved key starts at 5 for comparison with the last line.
		Application.LoadLevel(3);
		PlayerPrefs.SetInt("punteggiolevel1", 5);

		GameObject woodle = new GameObject("woodle");
		woodle.tag = "Player";
		woodle.AddComponent<BoxCollider>();
		woodle.AddComponent<Animation>();
		ThirdPersonController controller = woodle.AddComponent<ThirdPersonController>();
		// Added after the controller, so each frame the camera is placed from the position the
		// character has just reached.
		ThirdPersonCamera follow = woodle.AddComponent<ThirdPersonCamera>();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		GameObject splash = new GameObject("splash");
		splash.SetActiveRecursively(false);
		GameObject sound = new GameObject("water sound");
		sound.AddComponent<AudioSource>();
		// Placed on the character itself, so the trigger messages sent to woodle below reach it.
		ColliderAcqua water = woodle.AddComponent<ColliderAcqua>();
		water.woodle = woodle;
		water.audioacqua = sound;
		water.splashparticle = splash;
		GameObject lake = new GameObject("lake");
		lake.tag = "Acqua";
		lake.AddComponent<BoxCollider>();

		GameObject hidden = new GameObject("berryintrovabile");
		hidden.AddComponent<Berry>();
		PunteggioBerry score = new GameObject("score").AddComponent<PunteggioBerry>();
		score.berryintrovabile = hidden;
		score.livello1 = true;
		GameObject[] berries = { new GameObject("berry"), new GameObject("berry") };
		foreach (GameObject berry in berries)
			berry.AddComponent<Berry>();
		// A picked berry's entry becomes 0, so each berry is picked once.
		float[] berryAt = { 3, 20 };

		// The lake lies from z 10 to z 16.
		Input.axes["Vertical"] = 1;
		// Messages go only on crossing an edge: z 9.9 then 10.05 sends one OnTriggerEnter, and
		// none go while the character stays inside.
		bool inWater = false;
		for (int frame = 1; frame <= 200; frame++)
		{
			// Two hundred frames of 0.02 s make four seconds.
			EngineHost.Run(1, 0.02f);
			float z = woodle.transform.position.z;
			if (inWater != (z >= 10 && z <= 16))
			{
				inWater = !inWater;
				woodle.SendMessage(inWater ? "OnTriggerEnter" : "OnTriggerExit", lake.GetComponent<BoxCollider>());
				Console.WriteLine($"{(inWater ? "into" : "out of")} the water at z {z:0.00}");
			}
			for (int b = 0; b < berries.Length; b++)
				if (berryAt[b] > 0 && z >= berryAt[b])
				{
					// Berry checks the tag of the collider's object, "Player"; the berry then
					// leaves the scene at the end of the next frame.
					berries[b].SendMessage("OnTriggerEnter", woodle.collider);
					Console.WriteLine($"berry picked at z {z:0.00}");
					berryAt[b] = 0;
				}
			// Every 25 frames, or 0.5 s of frame time.
			if (frame % 25 == 0)
				Console.WriteLine($"t {frame * 0.02f:0.00} s: z {z:0.00}, speed {controller.moveSpeed:0.00}{(inWater ? " in the water" : "")}, "
					+ $"camera at y {camera.transform.position.y:0.00}, z {camera.transform.position.z:0.00}");
		}
		Console.WriteLine($"camera distance {follow.distance}, height {follow.height}");
		Console.WriteLine($"punteggiolevel1 saved: {PlayerPrefs.GetInt("punteggiolevel1")} (5 before this run)");
	}
}
