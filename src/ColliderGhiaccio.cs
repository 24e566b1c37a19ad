/*
 * Sets speedSmoothing on woodle's ThirdPersonController to 2 inside a Ghiaccio trigger. Leaving
 * restores it to a fixed 9, not the earlier value.
 */
using UnityEngine;

[System.Serializable]
public class ColliderGhiaccio : MonoBehaviour
{
	
	public int i;
	public GameObject woodle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "Ghiaccio"){
			i=1;
			
			woodle.GetComponent<ThirdPersonController>().speedSmoothing = 2;

		}
				
	}
	
	
	public void OnTriggerExit( Collider otherObj){
		
		if( otherObj.tag == "Ghiaccio"){
			i=0;
			
			woodle.GetComponent<ThirdPersonController>().speedSmoothing = 9;
		}
	}
}
