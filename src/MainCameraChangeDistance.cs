/*
 * After the player enters the trigger, increases the distance of the ThirdPersonCamera on woodle a
 * little each frame until it reaches DistanzaMax, then stops.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeDistance : MonoBehaviour
{
	public GameObject maincamera;
	public GameObject woodle;
	public float spostamento;
	public string animazione;
	public float DistanzaMax;
	public bool attivazione;

	void OnTriggerEnter ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			attivazione = true;
		}
	}
	void Update (){
		if ( attivazione )
		{
			// Adds 0.05 per frame through late-bound property access, so a distance of 3 with
			// DistanzaMax 4 needs about 20 frames.
			RuntimeServices.SetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance", RuntimeServices.InvokeBinaryOperator( "op_Addition", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance" ), 0.05f ) );
			// The >= test lets an overshoot past DistanzaMax still end the ramp. Once attivazione
			// is cleared, Update does nothing until the next entry.
			if ( RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance" ), DistanzaMax ) ) )
			{
				attivazione = false;
			}
		}
	}
	void Main (){
		attivazione = false;
	}
}
