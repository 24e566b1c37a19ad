/*
 * When the Player enters the trigger, disables maincamera2interno, re-enables maincamera and sets
 * booleano, undoing the switch made by MainCamera2Interno.
 */
using UnityEngine;

[System.Serializable]
public class MainCamera2InternoFalse : MonoBehaviour {

	public Camera maincamera2interno;
	public Camera maincamera;
	public bool booleano;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
			booleano = true;
			maincamera2interno.enabled = false;
			maincamera.enabled = true;
			
			
		}
	}
	public virtual void Main () {}
}
