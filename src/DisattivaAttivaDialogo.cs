/*
 * When the Player enters the trigger, shows or hides dialogo's renderer according to booleano.
 */
using UnityEngine;

[System.Serializable]
public class DisattivaAttivaDialogo : MonoBehaviour {
	public GameObject dialogo;
	public bool booleano;



	public virtual void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.CompareTag("Player")) 
		{
			dialogo.renderer.enabled = booleano;
		}
	}
	public virtual void Main () {}
}
