/*
 * Each frame, activates level6sfera and its children once the static level6activate flag is set or
 * the saved key "attivalevel6.3" equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ActivateLevels4 : MonoBehaviour {
	[System.NonSerialized]
	public static bool level6activate = false;

	public GameObject level6sfera;



	public virtual void Update () 
	{
		if(level6activate)
		{
			level6sfera.SetActiveRecursively(true);
		}
		if(PlayerPrefs.GetInt("attivalevel6.3") == 1)
		{
			level6sfera.SetActiveRecursively(true);
		}
	}
	public virtual void Main () {}
}
