/*
 * While enabled, raises assolvenza's alpha by 0.01 per frame and loads scene level after lifeTime
 * seconds (4 by default); WaterDropCinematicaActivate is what turns it on.
 */
using UnityEngine;

[System.Serializable]
public class WaterDropCinematica : MonoBehaviour {
	public GameObject assolvenza;

	public int level;

	

 	
 
	public float lifeTime=4.0F;//lasciare la f!!!!
	public float timer;

	public virtual void Update () 
	{
		timer += Time.deltaTime ;
			var alpha = (assolvenza.renderer.material.color.a + 0.01F);
		var newColor = assolvenza.renderer.material.color;
		newColor.a = alpha; 
		assolvenza.renderer.material.color = newColor; 


		if (timer >= lifeTime)
		{
			Application.LoadLevel(level);
		}

	}
	public virtual void Main () {}
}
