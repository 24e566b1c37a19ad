/*
 * Each frame, activates level5sfera and its children once the static level5activate flag is set or
 * the saved key "attivalevel5.3" equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ActivateLevels3 : MonoBehaviour {
	[System.NonSerialized]
	public static bool level5activate = false;

	public GameObject level5sfera;



	public virtual void Update () 
	{
		if(level5activate)
		{
			level5sfera.SetActiveRecursively(true);
		}
		if(PlayerPrefs.GetInt("attivalevel5.3") == 1)
		{
			level5sfera.SetActiveRecursively(true);
		}
	}
	public virtual void Main () {}
}
