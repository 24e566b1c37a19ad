/*
 * Hides the mouse cursor when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class HideMouse : MonoBehaviour {
	public virtual void Start () 
	{
		Screen.showCursor = false;
	}
	public virtual void Main () {}
}
