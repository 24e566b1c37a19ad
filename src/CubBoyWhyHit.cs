/*
 * When a Bullet-tagged collider enters this trigger, the alpha of a text object's material rises
 * each frame until the accumulated timer reaches lifeTime, which defaults to two seconds.
 */
using System;
using UnityEngine;
[Serializable]
public class CubBoyWhyHit : MonoBehaviour
{
	public CubBoyWhyHit (){
		lifeTime = 2f;
	}

	public GameObject Cubboy;
	public GameObject whyhittingscritta;
	public bool colpito;
	public float lifeTime;
	public float timer;

	void OnTriggerEnter ( Collider otherObj  ){
		if ( otherObj.tag == "Bullet" )
		{
			colpito = true;
		}
	}
	void Update (){
		if ( colpito )
		{
			timer += UnityEngine.Time.deltaTime;
			// Alpha grows by a fixed 0.01 per frame, not per second, so how fast the text fades in
			// depends on the frame rate.
			float alpha = whyhittingscritta.renderer.material.color.a + 0.01f;
			Color c = whyhittingscritta.renderer.material.color;
			c.a = alpha;
			whyhittingscritta.renderer.material.color = c;
			if ( timer >= lifeTime )
			{
				colpito = false;
			}
		}
	}
}
