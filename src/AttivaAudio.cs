/*
 * Plays the audio source on audiowater when an object tagged Player enters this trigger, and stops
 * it when that object leaves.
 */
using UnityEngine;

[System.Serializable]
public class AttivaAudio : MonoBehaviour {
	public GameObject audiowater;
	
	public virtual void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.CompareTag("Player")) 
		{
			audiowater.audio.Play ();
		}
	}

	public virtual void OnTriggerExit (Collider other) 
	{
		if (other.gameObject.CompareTag("Player")) 
		{
			audiowater.audio.Stop ();
		}
	}
	public virtual void Main () {}
}
