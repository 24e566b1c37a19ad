/*
 * Plays woodle's Jump animation on every frame that the Jump button is held.
 */
using UnityEngine;

[System.Serializable]
public class JumpAnimation : MonoBehaviour {
	public GameObject woodle;
	public virtual void Update () {
		if (Input.GetButton("Jump"))
		{
			woodle.animation.Play("Jump");
		}
	}
	public virtual void Main () {}
}
