/*
 * Slows the ThirdPersonController on woodle while this trigger overlaps an Acqua collider, with a
 * splash and sound at each crossing. Entering drops walk, trot and run speeds from 4, 5, 8 to 2,
 * 2, 4 and lowers animation speeds. Leaving writes fixed dry values, not the ones held before
 * entry.
 */
using UnityEngine;

[System.Serializable]
public class ColliderAcqua : MonoBehaviour
{
	
	public int i;
	public GameObject woodle;
	public GameObject audioacqua;
	public GameObject splashparticle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "Acqua"){
			// i is a flag, not a count, so leaving any one of several overlapping Acqua triggers
			// sets it to 0 and restores dry speeds.
			i=1;
			
			woodle.GetComponent<ThirdPersonController>().walkSpeed = 2;
			woodle.GetComponent<ThirdPersonController>().trotSpeed = 2;
			woodle.GetComponent<ThirdPersonController>().runSpeed = 4;
			woodle.GetComponent<ThirdPersonController>().walkMaxAnimationSpeed = 0.5f;
			woodle.GetComponent<ThirdPersonController>().trotMaxAnimationSpeed = 0.5f;
			woodle.GetComponent<ThirdPersonController>().runMaxAnimationSpeed = 1;
			
			GameObject.Instantiate(splashparticle, transform.position, Quaternion.identity);
			
			audioacqua.audio.Play();
			
		}
				
	}
	
	
	public void OnTriggerExit( Collider otherObj){
		
		if( otherObj.tag == "Acqua"){
			i=0;
			
			woodle.GetComponent<ThirdPersonController>().walkSpeed = 4;
			woodle.GetComponent<ThirdPersonController>().trotSpeed = 5;
			woodle.GetComponent<ThirdPersonController>().runSpeed = 8;
			woodle.GetComponent<ThirdPersonController>().walkMaxAnimationSpeed = 1.5f;
			woodle.GetComponent<ThirdPersonController>().trotMaxAnimationSpeed = 1;
			woodle.GetComponent<ThirdPersonController>().runMaxAnimationSpeed = 2;
			
			audioacqua.audio.Play();
			
			// The exit splash spawns 0.35 units below this object, lower than the entry splash.
			GameObject.Instantiate(splashparticle, transform.position + new Vector3(0,-0.35f,0), Quaternion.identity);
		}
	}
}
