/*
 * Runs the title-screen intro in stages. The first start press begins a soundtrack fade and fades
 * soundprimo and soundsecondo in, raising i by 0.015 per frame. Once i reaches 1, another press
 * enables soundsecondo's audio and fades both objects out by 0.02 per frame while timer counts.
 * After lifeTime seconds, it plays the cinematic animations, enables woodlecinematica's audio and
 * shows terraparticles.
 */
using UnityEngine;

[System.Serializable]
public class Inizio : MonoBehaviour {
	public float i;
	public GameObject cameraanimazione;
	public GameObject woodlecinematica;
	public GameObject terraparticles;
	public GameObject soundprimo;
	public GameObject soundsecondo;
	public GameObject biancoassolvenza;
	public bool booleano1;
	public bool booleano2;
	public bool booleano3;
	

 	
 
	public float lifeTime=2.2F;
	public float timer;

	public virtual void Update () 
	{
		if(Input.GetButton("StartTastiera") || Input.GetButton("StartPad360") || Input.GetButton("Jump") || 
		   Input.GetButton("PadA"))
			{
				booleano1 = true;
				((Behaviour)cameraanimazione.GetComponent("SoundTrackFadeout")).enabled = true;
				
			}
	
		if(booleano1)
		{
		// Starting from i = 0.001, this takes 67 frames, and i stops at about 1.006, which opens
		// the i >= 1 stage below.
		if(i <= 1)
		{
			((Behaviour)soundprimo.GetComponent("AudioSource")).enabled = true;	
		var alpha = (i);
		var newColor = soundprimo.renderer.material.color;
		newColor.a = alpha; 
		soundprimo.renderer.material.color = newColor; 
		var alpha2 = (i);
		var newColor2 = soundsecondo.renderer.material.color;
		newColor2.a = alpha2; 
		soundsecondo.renderer.material.color = newColor2; 
		
		i= i + 0.015F;
		}
		}

		if(i >= 1)
		{
		if(Input.GetButton("StartTastiera") || Input.GetButton("StartPad360") || Input.GetButton("Jump") || 
		   Input.GetButton("PadA"))
			{
				((Behaviour)soundsecondo.GetComponent("AudioSource")).enabled = true;	
				booleano3 = true;
			}

			if(booleano3)
			{
			timer += Time.deltaTime ;
			var alpha3 = (soundprimo.renderer.material.color.a - 0.02F);
			var newColor3 = soundprimo.renderer.material.color;
			newColor3.a = alpha3; 
			soundprimo.renderer.material.color = newColor3;

			var alpha4 = (soundsecondo.renderer.material.color.a - 0.02F);
			var newColor4 = soundsecondo.renderer.material.color;
			newColor4.a = alpha4; 
			soundsecondo.renderer.material.color = newColor4;

			}
			
			// timer advances only after booleano3 is set, and from then on these calls repeat
			// every frame.
			if (timer >= lifeTime)
			{
				cameraanimazione.animation.Play("CameraCinematica2");
				woodlecinematica.animation.Play();
				((Behaviour)woodlecinematica.GetComponent("AudioSource")).enabled = true;	
				terraparticles.renderer.enabled = true;

				
			}
			
		}

	}
	public virtual void Main () 
	{ i = 0.001F;
	}
}
