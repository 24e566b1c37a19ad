/*
 * When the Player enters the trigger, enables the WaterDropCinematica component on
 * assolvenzagameobject, which starts its fade and scene change.
 */
using UnityEngine;

[System.Serializable]
public class WaterDropCinematicaActivate : MonoBehaviour {
public GameObject assolvenzagameobject;

	public virtual void OnTriggerEnter (Collider otherObj)
	{
		if((otherObj.tag == "Player"))
		{
			((Behaviour)assolvenzagameobject.GetComponent("WaterDropCinematica")).enabled = true;
		}
	}
	public virtual void Main () {}
}
