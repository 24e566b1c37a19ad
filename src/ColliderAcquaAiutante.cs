/*
 * Water slowdown for the ThirdPersonControllerPlayer2 on woodle. Alongside the speeds, it halves
 * gravity from 40 to 20 while inside an Acqua trigger. Animation speeds are not changed.
 */
using UnityEngine;

[System.Serializable]
public class ColliderAcquaAiutante : MonoBehaviour
{
	
	public int i;
	public GameObject woodle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "Acqua"){
			i=1;
			
			woodle.GetComponent<ThirdPersonControllerPlayer2>().walkSpeed = 2;
			woodle.GetComponent<ThirdPersonControllerPlayer2>().trotSpeed = 2;
			woodle.GetComponent<ThirdPersonControllerPlayer2>().runSpeed = 4;
			woodle.GetComponent<ThirdPersonControllerPlayer2>().gravity = 20;
			
		}
				
	}
	
	
	public void OnTriggerExit( Collider otherObj){
		
		if( otherObj.tag == "Acqua"){
			i=0;
			
			woodle.GetComponent<ThirdPersonControllerPlayer2>().walkSpeed = 4;
			woodle.GetComponent<ThirdPersonControllerPlayer2>().trotSpeed = 5;
			woodle.GetComponent<ThirdPersonControllerPlayer2>().runSpeed = 8;
			// Restores gravity to a fixed 40 and speeds to 4, 5, 8, whatever they were before
			// entry.
			woodle.GetComponent<ThirdPersonControllerPlayer2>().gravity = 40;
			
		}
	}
}
