/*
 * Lifts the player while inside the trigger. Entering sets booleano, and then each frame woodle
 * moves 13.2 units per second along its local up axis with ThirdPersonController gravity set to 3.
 * Exiting restores gravity to 40.
 */
using UnityEngine;

[System.Serializable]
public class WindColonna : MonoBehaviour {
	public GameObject woodle;
	public bool booleano;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
			booleano = true;
		}
	}
	
	public virtual void OnTriggerExit (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
			{
			((ThirdPersonController)woodle.GetComponent("ThirdPersonController")).gravity = 40;
			booleano = false;
			}
	}
	



	public virtual void Update () 
	{
		if(booleano)
		{
			woodle.transform.Translate (new Vector3(0,1.2F,0) * 11 * Time.deltaTime);
			((ThirdPersonController)woodle.GetComponent("ThirdPersonController")).gravity = 3;
		}

		else
		{
			booleano = false;
		}
	}
	public virtual void Main () {}
}
