using System;
using UnityEngine;
using Xunit;

// The engine stand-in's scene, input and PlayerPrefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and builds its objects the way a scene holds them.
/// </summary>
public class SceneTest
{
	public SceneTest () { EngineHost.Reset(); }

	/// <summary>An object with a collider, so that it can touch a trigger.</summary>
	public static GameObject Thing (string tag = "Untagged", string name = "thing")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.AddComponent<BoxCollider>();
		return o;
	}

	/// <summary>An object with a renderer whose colour has this alpha.</summary>
	public static GameObject Shown (float alpha)
	{
		GameObject o = new GameObject("shown");
		o.AddComponent<Renderer>().material.color.a = alpha;
		return o;
	}

	public static float Alpha (GameObject o) { return o.renderer.material.color.a; }
	public static void Enter (GameObject zone, GameObject other) { zone.SendMessage("OnTriggerEnter", other.collider); }
	public static void Exit (GameObject zone, GameObject other) { zone.SendMessage("OnTriggerExit", other.collider); }

	/// <summary>Runs frames of 0.02 s for about this many seconds.</summary>
	public static void Seconds (float seconds) { EngineHost.Run((int)Math.Round(seconds / 0.02f), 0.02f); }
}
