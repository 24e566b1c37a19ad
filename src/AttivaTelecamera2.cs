/*
 * When the Player enters the trigger, switches rendering from maincamera to maincamera2 and moves
 * the enabled AudioListener along with it.
 */
using UnityEngine;

[System.Serializable]
public class AttivaTelecamera2 : MonoBehaviour {

	public Camera maincamera;
	public Camera maincamera2;

	public virtual void OnTriggerEnter (Collider other) 
	{
	
		if (other.gameObject.CompareTag("Player")) 
		{

			maincamera.enabled = false;
			maincamera2.enabled = true;
			// The first camera's listener is turned off before the second one is turned on, so
			// only one AudioListener is enabled, as Unity expects.
			AudioListener listenermaincamera = (AudioListener) maincamera.GetComponent(typeof(AudioListener));
			
			if(listenermaincamera.enabled)
			{
				listenermaincamera.enabled = false;
			}
			AudioListener listenermaincamera2 = (AudioListener) maincamera2.GetComponent(typeof(AudioListener));
			
			
			
			listenermaincamera2.enabled = true;
			
		}
	}
	public virtual void Main () {}
}
