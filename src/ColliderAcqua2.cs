/*
 * Applies the same water slowdown and fixed dry restore to woodle's ThirdPersonController as the
 * splashing variant, but with no particles or sound.
 */
using UnityEngine;

[System.Serializable]
public class ColliderAcqua2 : MonoBehaviour
{
	
	public int i;
	public GameObject woodle;
	public GameObject audioacqua;
	public GameObject splashparticle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "Acqua"){
			// Entering an Acqua trigger sets walk and trot to 2, run to 4, and caps walk and trot
			// animation at 0.5 and run animation at 1.
			i=1;
			
			woodle.GetComponent<ThirdPersonController>().walkSpeed = 2;
			woodle.GetComponent<ThirdPersonController>().trotSpeed = 2;
			woodle.GetComponent<ThirdPersonController>().runSpeed = 4;
			woodle.GetComponent<ThirdPersonController>().walkMaxAnimationSpeed = 0.5f;
			woodle.GetComponent<ThirdPersonController>().trotMaxAnimationSpeed = 0.5f;
			woodle.GetComponent<ThirdPersonController>().runMaxAnimationSpeed = 1;
			
		}
				
	}
	
	
	public void OnTriggerExit( Collider otherObj){
		
		if( otherObj.tag == "Acqua"){
			// Exit overwrites with constants (4, 5, 8 and 1.5, 1, 2) regardless of earlier values,
			// and i resets to 0 even if another Acqua trigger still overlaps.
			i=0;
			
			woodle.GetComponent<ThirdPersonController>().walkSpeed = 4;
			woodle.GetComponent<ThirdPersonController>().trotSpeed = 5;
			woodle.GetComponent<ThirdPersonController>().runSpeed = 8;
			woodle.GetComponent<ThirdPersonController>().walkMaxAnimationSpeed = 1.5f;
			woodle.GetComponent<ThirdPersonController>().trotMaxAnimationSpeed = 1;
			woodle.GetComponent<ThirdPersonController>().runMaxAnimationSpeed = 2;
			
		}
	}
}
