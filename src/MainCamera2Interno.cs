/*
 * When the Player enters the trigger, disables maincamera, enables maincamera2interno and sets
 * booleano; MainCamera2InternoFalse performs the reverse switch.
 */
using UnityEngine;

[System.Serializable]
public class MainCamera2Interno : MonoBehaviour {

	public Camera maincamera2interno;
	public Camera maincamera;
	public bool booleano;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
			booleano = true;
			maincamera.enabled = false;
			maincamera2interno.enabled = true;
			
		}
	}
	
	public virtual void Main () {}
}
