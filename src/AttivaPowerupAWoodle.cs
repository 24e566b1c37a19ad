/*
 * When a Player or Player2 enters the trigger, plays this object's audio, records tipofoglia in
 * the shared static fogliaselezionata and swaps fogliawoodle's material; each instance's Update
 * then reapplies the material for the current selection.
 */
using UnityEngine;

[System.Serializable]
public class AttivaPowerupAWoodle : MonoBehaviour {
	public GameObject fogliawoodle;
	public Material fogliamateriale;
	public Material fogliamateriale2;
	public Material fogliamateriale3;

	public int tipofoglia;

	[System.NonSerialized]
	public static int fogliaselezionata;
	
	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player" || otherObj.tag == "Player2") 
		{
			audio.Play();
			if(tipofoglia == 1)
			{	
				fogliaselezionata = 1;
				fogliawoodle.renderer.material = fogliamateriale;
			}
			if(tipofoglia == 2)
			{	
				fogliaselezionata = 2;
				fogliawoodle.renderer.material = fogliamateriale2;
			}
			if(tipofoglia == 3)
			{	
				fogliaselezionata = 3;
				fogliawoodle.renderer.material = fogliamateriale3;
			}
		}
	}
	
	public virtual void Update () 
	{
		if(fogliaselezionata == 1)
		{
			fogliawoodle.renderer.material = fogliamateriale;
		}
		if(fogliaselezionata == 2)
		{
			fogliawoodle.renderer.material = fogliamateriale2;
		}
		if(fogliaselezionata == 3)
		{
			fogliawoodle.renderer.material = fogliamateriale3;
		}
	}
	public virtual void Main () {}
}
