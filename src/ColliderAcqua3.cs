/*
 * Spawns a splash and plays audioacqua's sound when entering an AcquaSchizzo trigger. Movement is
 * untouched, and exiting does nothing.
 */
using UnityEngine;

[System.Serializable]
public class ColliderAcqua3 : MonoBehaviour
{	
	public int i;
	public GameObject woodle;
	public GameObject audioacqua;
	public GameObject splashparticle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "AcquaSchizzo"){
			
			GameObject.Instantiate(splashparticle, transform.position, Quaternion.identity);
			
			audioacqua.audio.Play();
			
		}
				
	}	
	
}
