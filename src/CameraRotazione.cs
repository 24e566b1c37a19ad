/*
 * A component with no behaviour beyond an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class CameraRotazione : MonoBehaviour {

	public virtual void Main () {}
}
