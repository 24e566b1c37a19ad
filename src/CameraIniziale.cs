/*
 * After lifeTime seconds (3.6 by default) of accumulated frame time, activates woodle and its
 * children on every frame.
 */
using UnityEngine;

[System.Serializable]
public class CameraIniziale : MonoBehaviour {
	public GameObject woodle;


	public float lifeTime= 3.6f; //lasciare la f!!!!
	public float timer;

	public virtual void Update () 
	{
		timer += Time.deltaTime ;
		if (timer >= lifeTime) 
		{
			woodle.SetActiveRecursively(true);
		}
	}
	public virtual void Main () {}
}
