/*
 * When the player enters, plays a named camera animation and turns on the box colliders of two
 * other objects. When the player leaves, turns off the box collider on bloccochangestesso, so a
 * chain of trigger blocks can be switched on and off.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class MainCameraChangeAngolazione2 : MonoBehaviour
{
	public GameObject maincamera;
	public string animazione;
	public GameObject bloccochange;
	public GameObject bloccochange2;
	public GameObject bloccochangestesso;

	void OnTriggerEnter ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			maincamera.animation.Play(animazione);
			// The collider is looked up by its type-name string, and its enabled flag is set
			// through a late-bound Boo runtime call rather than a typed property.
			RuntimeServices.SetProperty( bloccochange.GetComponent( "BoxCollider" ), "enabled", true );
			RuntimeServices.SetProperty( bloccochange2.GetComponent( "BoxCollider" ), "enabled", true );
		}
	}
	void OnTriggerExit ( Collider otherObj  ){
		if ( otherObj.tag == "Player" )
		{
			RuntimeServices.SetProperty( bloccochangestesso.GetComponent( "BoxCollider" ), "enabled", false );
		}
	}
}
