/*
 * Every frame sets the named clip's playback speed on animationobject to -1, so that clip plays
 * backwards.
 */
using UnityEngine;

[System.Serializable]
public class AnimationReverse : MonoBehaviour {
	public GameObject animationobject;
	public string animationstring;

	public virtual void Update () 
	{
		animationobject.animation[animationstring].speed = -1;
	}
	public virtual void Main () {}
}
