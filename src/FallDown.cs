/*
 * Respawns the player after a fall. Entering the trigger plays the ouch sound and starts a white
 * fade. Update then counts lifeTime seconds with ThirdPersonCamera disabled, moves woodle to the
 * restart point and resets the fade.
 */
using UnityEngine;

[System.Serializable]
public class FallDown : MonoBehaviour {
	public GameObject woodle;
	public GameObject woodleouchsuono;
	public GameObject assolvenza;
	

	public bool falldown;

	public float restartx;
	public float restarty;
	public float restartz;

	public float lifeTime=2.0F;//lasciare la f!!!!
	public float timer;

	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player")
		{

			falldown = true;
			// Both objects are looked up by name on each trigger entry, which replaces any value
			// set in the Inspector.
			woodleouchsuono = GameObject.Find("ouchwoodle");
			
			woodleouchsuono.audio.Play();
			assolvenza = GameObject.Find("Assolvenza");
			assolvenza.renderer.enabled = true;

			((Behaviour)assolvenza.GetComponent("BiancoAssolvenza")).enabled = true;
		}
	}

	public virtual void Update () 
	{
		if(falldown)
		{
		timer += Time.deltaTime ;
		((Behaviour)woodle.GetComponent("ThirdPersonCamera")).enabled = false;
		}

		if(timer >= lifeTime)
		{
			woodle.transform.position = new Vector3(restartx, restarty, restartz);
			((Behaviour)woodle.GetComponent("ThirdPersonCamera")).enabled = true;
			((Behaviour)assolvenza.GetComponent("BiancoAssolvenza")).enabled = false;
			assolvenza.renderer.enabled = false;
			// Setting alpha back to 0 makes the next fall's fade start from fully transparent.
			var alpha = 0;
			var newColor = assolvenza.renderer.material.color;
			newColor.a = alpha; 
			assolvenza.renderer.material.color = newColor; 
			timer = 0;
			falldown = false;
		}

	}
	public virtual void Main () {}
}
