/*
 * Each frame, activates level4sfera and its children once the static level4activate flag is set or
 * the saved key "attivalevel4.3" equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ActivateLevels2 : MonoBehaviour {
	[System.NonSerialized]
	public static bool level4activate = false;

	public GameObject level4sfera;



	public virtual void Update () 
	{
		if(level4activate)
		{
			level4sfera.SetActiveRecursively(true);
		}
		if(PlayerPrefs.GetInt("attivalevel4.3") == 1)
		{
			level4sfera.SetActiveRecursively(true);
		}
	}


	public virtual void Main () {}
}
