using UnityEngine;

/// <summary>
/// Keeps the main camera distance behind and height above its object each frame; disabled, it
/// stops following.
/// </summary>
[System.Serializable]
public class ThirdPersonCamera : MonoBehaviour
{
	public float distance = 7.0f;
	public float height = 3.0f;

	public virtual void Update ()
	{
		Camera telecamera = Camera.main;
		if (telecamera != null)
			telecamera.transform.position = transform.position + new Vector3(0, height, -distance);
	}
}
