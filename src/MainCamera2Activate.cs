/*
 * After lifeTime seconds (3 by default) of accumulated frame time, activates maincamera2 and its
 * children on every frame.
 */
using UnityEngine;

[System.Serializable]
public class MainCamera2Activate : MonoBehaviour {
	public GameObject maincamera2;
	

 	
 
	public float lifeTime=3.0F;//lasciare la f!!!!
	public float timer;

	public virtual void Update () 
	{
		timer += Time.deltaTime ;
		if (timer >= lifeTime)
		{
			maincamera2.SetActiveRecursively(true);
		}
	}
	public virtual void Main () {}
}
