/*
 * Lowers soundtrack's volume by one unit every three seconds, starting from the volume field; from
 * 1 it reaches 0 after 3 s.
 */
using UnityEngine;

[System.Serializable]
public class MusicaFadeOut : MonoBehaviour {
	public GameObject soundtrack;
	public float volume;
	public float volume2;

	public virtual void Update () 
	{
		volume -= Time.deltaTime / 3;
		volume2 = volume;
		soundtrack.audio.volume = volume2;
	}
	public virtual void Main () {}
}
