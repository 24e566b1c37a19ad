/*
 * A component whose Update and Main methods are both empty.
 */
using UnityEngine;

[System.Serializable]
public class NumeroBacche : MonoBehaviour {


	public virtual void Update () {
	
	}
	public virtual void Main () {}
}
