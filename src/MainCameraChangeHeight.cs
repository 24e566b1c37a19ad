/*
 * After the player enters the trigger, lowers the height of the ThirdPersonCamera on woodle by
 * spostamento each frame until it is at or below altezza.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeHeight : MonoBehaviour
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
		if ( attivazione )
		{
			// Subtracts spostamento each frame. With height 5, spostamento 0.1 and altezza 4, it
			// stops after about 10 frames.
			RuntimeServices.SetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height", RuntimeServices.InvokeBinaryOperator( "op_Subtraction", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height" ), spostamento ) );
			// The ramp ends only once height reaches altezza, so spostamento must be positive for
			// the loop to stop.
			if ( RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", UnityRuntimeServices.GetProperty( woodle.GetComponent( "ThirdPersonCamera" ), "height" ), altezza ) ) )
			{
				attivazione = false;
			}
		}
	}
	void Main (){
		attivazione = false;
	}
}
