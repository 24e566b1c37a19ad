/*
 * Ice handling for ThirdPersonControllerPlayer2: speedSmoothing becomes 2 inside a Ghiaccio
 * trigger. On exit it is reset to a fixed 9, and i marks presence.
 */
using UnityEngine;

[System.Serializable]
public class ColliderGhiaccioAiutante : MonoBehaviour
{
	
	public int i;
	public GameObject woodle;
	
	public void  OnTriggerEnter ( Collider  otherObj  ){
	  	
		if( otherObj.tag == "Ghiaccio"){
			i=1;
			
			woodle.GetComponent<ThirdPersonControllerPlayer2>().speedSmoothing = 2;

		}
				
	}
	
	
	public void OnTriggerExit( Collider otherObj){
		
		if( otherObj.tag == "Ghiaccio"){
			i=0;
			
			woodle.GetComponent<ThirdPersonControllerPlayer2>().speedSmoothing = 9;
		}
	}
}
