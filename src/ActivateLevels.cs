/*
 * Each frame, activates level3sfera and its children once the static level3activate flag is set or
 * the saved key "attivalevel3.3" equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ActivateLevels : MonoBehaviour {
	[System.NonSerialized]
	public static bool level3activate = false;

	public GameObject level3sfera;



	public virtual void Update () 
	{
		if(level3activate)
		{
			level3sfera.SetActiveRecursively(true);
		}
		if(PlayerPrefs.GetInt("attivalevel3.3") == 1)
		{
			level3sfera.SetActiveRecursively(true);
		}
	}


	public virtual void Main () {}
}
