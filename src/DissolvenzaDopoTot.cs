/*
 * After lifeTime seconds (5.5 by default) of accumulated frame time, lowers the alpha of
 * dissolvenza's material by i × 0.01 on every frame.
 */
using UnityEngine;

[System.Serializable]
public class DissolvenzaDopoTot : MonoBehaviour {
	public GameObject dissolvenza;
	public float i;

 	
 
	public float lifeTime=5.5F;//lasciare la f!!!!
	public float timer;

	
	public virtual void Update () 
	{
		timer += Time.deltaTime ;
		if (timer >= lifeTime)
		{
		var alpha = (dissolvenza.renderer.material.color.a - i*0.01F);
		var newColor = dissolvenza.renderer.material.color;
		newColor.a = alpha; 
		dissolvenza.renderer.material.color = newColor; 
		}
	}
	public virtual void Main () {}
}
