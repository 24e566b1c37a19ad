/*
 * While the player stays inside the trigger, pins the ThirdPersonCamera distance on woodle to
 * distanzavicino every frame. Leaving clears the flag, so the value is no longer forced.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeDistanceRavvicinata : MonoBehaviour
{
	public GameObject maincamera;
	public GameObject woodle;
	public float distanzavicino;
	public float distanzalontano;
	public bool attivazione;

	void OnTriggerEnter ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			attivazione = true;
		}
	}
	void OnTriggerExit ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			attivazione = false;
		}
	}
	void Update (){
		if ( attivazione )
		{
			// The value is rewritten every frame, so any other script that changes distance during
			// that time is overridden on the next Update.
			RuntimeServices.SetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance", distanzavicino );
		}
	}
}
