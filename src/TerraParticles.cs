/*
 * Once terraparticles' renderer is enabled, counts lifeTime seconds (3 by default) and then stops
 * its legacy particle emitter from emitting.
 */
using UnityEngine;

[System.Serializable]
public class TerraParticles : MonoBehaviour {
	public GameObject terraparticles;
	

 	
 
	public float lifeTime=3.0F;//lasciare la f!!!!
	public float timer;

	public virtual void Update ()
	{
		if(terraparticles.renderer.enabled)
		{
		timer += Time.deltaTime ;
		if (timer >= lifeTime)
		{
			terraparticles.particleEmitter.emit = false;
		}
		}
	}
	public virtual void Main () {}
}
