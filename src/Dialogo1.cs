/*
 * Runs a timed fade of dialogo1 that advances only while terraparticles' renderer is enabled.
 * After lifeTime seconds, alpha rises by 0.02 per frame. timer2 starts counting at step 50, and
 * lifeTime2 seconds later alpha starts falling by 0.02 per frame.
 */
using UnityEngine;

[System.Serializable]
public class Dialogo1 : MonoBehaviour {
	public GameObject dialogo1;
	public GameObject terraparticles;
	

	public float lifeTime;
	public float timer;

	public float lifeTime2;
	public float timer2;

	public int assolvenza;


public Dialogo1 () {
    lifeTime = 4.0F;
	lifeTime2 = 7.0F;
    }


	
	public virtual void Update () 
	{
		if(terraparticles.renderer.enabled)
		{
		timer += Time.deltaTime ;
		if (timer >= lifeTime)
		{
			// The fade-in stops after 61 steps (assolvenza 0 to 60), which adds about 1.22 to
			// alpha.
			if(assolvenza <= 60)
			{
				var alpha = dialogo1.renderer.material.color.a+ 0.02F;
 				var newColor = dialogo1.renderer.material.color;
				newColor.a = alpha; 
				dialogo1.renderer.material.color = newColor; 
				assolvenza++;
			}
		}

		if(assolvenza >= 50)
		{
			timer2 += Time.deltaTime ;
			if (timer2 >= lifeTime2)
				{
					
				var alpha2 = dialogo1.renderer.material.color.a- 0.02F;
				var newColor2 = dialogo1.renderer.material.color;
				newColor2.a = alpha2; 
				dialogo1.renderer.material.color = newColor2; 
				
				}
		}
	
		}
	}
	

	public virtual void Main () {}
}
