/*
 * Lowers soundtrack's volume by 0.004 per frame, so 250 frames take it from 1 to 0.
 */
using UnityEngine;

[System.Serializable]
public class SoundTrackFadeout : MonoBehaviour {
	public GameObject soundtrack;

	public virtual void Update () 
	{
			
			soundtrack.audio.volume -= 0.004F;
			
			
	}
	public virtual void Main () {}
}
