/*
 * When a Player or Player2 enters the trigger and levelcasetta is set, plays this object's audio
 * and sets the static sciarpaattivata to 1. From then on, Update on every instance turns on the
 * three sciarpawoodlemesh renderers.
 */
using UnityEngine;

[System.Serializable]
public class AttivaSciarpaaWoodle : MonoBehaviour {
	public GameObject sciarpawoodlemesh1;
	public GameObject sciarpawoodlemesh2;
	public GameObject sciarpawoodlemesh3;
	

	
	public int tipofoglia;

	[System.NonSerialized]
	public static int sciarpaattivata;
	public bool levelcasetta;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player" || otherObj.tag == "Player2")
		if(levelcasetta)
		{
			
			audio.Play();
			sciarpaattivata = 1;
		
		}
	}
	
	public virtual void Update () 
	{
		if(sciarpaattivata == 1)
		{
			sciarpawoodlemesh1.renderer.enabled = true;
			sciarpawoodlemesh2.renderer.enabled = true;
			sciarpawoodlemesh3.renderer.enabled = true;
		}
	}
	public virtual void Main () {}
}
