/*
 * Drives the closing sequence. It fades two dialogue objects in and out on timers, then enables
 * the BiancoAssolvenza and MusicaFadeOut components on telecamera, and loads scene 11 once timer5
 * reaches lifeTime5. dialogo1 uses the same 0.02-per-frame fade pattern as Dialogo1, without the
 * particle condition. dialogo2 runs the same pattern with its own counters and lifeTime3 and
 * lifeTime4.
 */
using UnityEngine;

[System.Serializable]
public class DialogoFinale : MonoBehaviour {
	public GameObject dialogo1;
	public GameObject dialogo2;

	public GameObject telecamera;
	public GameObject assolvenzafinale;
	

	public float lifeTime;
	public float timer;

	public float lifeTime2;
	public float timer2;

	public float lifeTime3;
	public float timer3;

	public float lifeTime4;
	public float timer4;

	public float lifeTime5;
	public float timer5;

	public int assolvenza;
	public int assolvenza2;

		public DialogoFinale () {
    lifeTime = 4.0F;
	lifeTime2 = 7.0F;
	lifeTime3 = 4.0F;
	lifeTime4 = 4.0F;
	lifeTime5 = 3.0F;
    }


	
	public virtual void Update () 
	{
		
		timer += Time.deltaTime ;
		timer3 += Time.deltaTime ;
		if (timer >= lifeTime)
		{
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

			if (timer3 >= lifeTime3)
			{
				if(assolvenza2 <= 60)
				{
					var alpha3 = dialogo2.renderer.material.color.a+ 0.02F;
	 				var newColor3 = dialogo2.renderer.material.color;
					newColor3.a = alpha3; 
					dialogo2.renderer.material.color = newColor3; 
					assolvenza2++;
				}
		}

		if(assolvenza2 >= 50)
		{
			// timer4 starts once dialogo2 has taken 50 fade-in steps. After lifeTime4 seconds, the
			// fade-out, the white fade and the music fade are all re-enabled or advanced each
			// frame.
			timer4 += Time.deltaTime ;
			if (timer4 >= lifeTime4)
				{
					
				var alpha4 = dialogo2.renderer.material.color.a- 0.02F;
				var newColor4 = dialogo2.renderer.material.color;
				newColor4.a = alpha4; 
				dialogo2.renderer.material.color = newColor4; 

				((Behaviour)telecamera.GetComponent("BiancoAssolvenza")).enabled = true;

				// timer5 advances only inside this branch, so the scene load comes lifeTime5 (3 s)
				// after dialogo2 starts fading out.
				timer5 += Time.deltaTime ;
				((Behaviour)telecamera.GetComponent("MusicaFadeOut")).enabled = true;

				}

			

		}

		if (timer5 >= lifeTime5)
		{

			Application.LoadLevel (11);
		}


	}
	

	public virtual void Main () {}
}
