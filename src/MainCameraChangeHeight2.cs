/*
 * After the player enters the trigger, raises the height of the ThirdPersonCamera on the object
 * named WoodlePrefab by 0.05 each frame until it is at or above altezza.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeHeight2 : MonoBehaviour
{
	public GameObject maincamera;
	public GameObject woodle;
	public float spostamento;
	public string animazione;
	public float altezza;
	public bool attivazione;

	void OnTriggerEnter ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			attivazione = true;
		}
	}
	void Update (){
		// The object is looked up by name on every frame, even when inactive, and the result
		// replaces whatever woodle held before.
		woodle = GameObject.Find( "WoodlePrefab" );
		if ( attivazione )
		{
			// Adds a fixed 0.05 each frame, so going from height 3 to altezza 4 takes about 20
			// frames.
			RuntimeServices.SetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height", RuntimeServices.InvokeBinaryOperator( "op_Addition", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height" ), 0.05f ) );
			// The >= test means an overshoot above altezza still clears attivazione and ends the
			// climb.
			if ( RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height" ), altezza ) ) )
			{
				attivazione = false;
			}
		}
	}
	void Main (){
		attivazione = false;
	}
}
