/*
 * After the player enters the trigger, reduces the distance of the ThirdPersonCamera on woodle a
 * little each frame until it falls to DistanzaMaxMin, then stops.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeDistance2 : MonoBehaviour
{
	public GameObject maincamera;
	public GameObject woodle;
	public float spostamento;
	public string animazione;
	public float DistanzaMaxMin;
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
			// Subtracts 0.05 per frame, so a distance of 5 with DistanzaMaxMin 4 takes about 20
			// frames to reach the minimum.
			RuntimeServices.SetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance", RuntimeServices.InvokeBinaryOperator( "op_Subtraction", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance" ), 0.05f ) );
			// The <= test means a step that lands just below the minimum still stops the shrink. A
			// later entry restarts it from whatever the distance is then.
			if ( RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "distance" ), DistanzaMaxMin ) ) )
			{
				attivazione = false;
			}
		}
	}
	void Main (){
		attivazione = false;
	}
}
