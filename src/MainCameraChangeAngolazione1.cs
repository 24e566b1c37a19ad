/*
 * When the Player enters, plays the clip named by animazione on maincamera and enables
 * bloccochange's BoxCollider. When the Player exits, disables the BoxColliders on
 * bloccochangestesso and bloccochange2, so these blocks switch one another's triggers on and off.
 */
using UnityEngine;

[System.Serializable]
public class MainCameraChangeAngolazione1 : MonoBehaviour {

	public GameObject maincamera;
	public string animazione;

	public GameObject bloccochange;
	public GameObject bloccochange2;
	public GameObject bloccochangestesso;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
				maincamera.animation.Play(animazione);
				((Collider)bloccochange.GetComponent("BoxCollider")).enabled = true;
				
		}
	}
	
	public virtual void OnTriggerExit (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
				((Collider)bloccochangestesso.GetComponent("BoxCollider")).enabled = false;
				((Collider)bloccochange2.GetComponent("BoxCollider")).enabled = false;
				
			
		}
	}
	
	
	public virtual void Main () {}
}
