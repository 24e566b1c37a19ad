/*
 * When an object tagged Bullet enters the trigger, plays levelselect's audio and starts the white
 * fade unless schermobianco is set. Scene numerolivello then loads lifeTime seconds later.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelect : MonoBehaviour {
	public GameObject levelselect;
	public GameObject assolvenza;
	public int numerolivello;
	public bool colpito;
	

	public float lifeTime=2.0F;//lasciare la f!!!!
	public float timer;
	public bool schermobianco;

	
	public virtual void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.CompareTag("Bullet"))
		{
			colpito = true;
			if(schermobianco == false)
			{
				((Behaviour)assolvenza.GetComponent("BiancoAssolvenza")).enabled = true;
			}

			levelselect.audio.Play();
		
		}
	}

	public virtual void Update () 
	{
		if(colpito)
		{
			timer += Time.deltaTime ;
			// The timer counts only after the hit, so the 2 s default gives the fade time to run
			// before the scene changes.
			if(timer >= lifeTime)
			{
				Application.LoadLevel(numerolivello);
			}
		}
		
	}
	
	
	public virtual void Main () {}
}
