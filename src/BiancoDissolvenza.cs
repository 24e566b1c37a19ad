/*
 * Each frame lowers the alpha of biancodissolvenza's material by i × 0.01; with i = 1, an alpha of
 * 1 reaches 0 after 100 frames.
 */
using UnityEngine;

[System.Serializable]
public class BiancoDissolvenza : MonoBehaviour {
	public GameObject biancodissolvenza;
	public float i;

	public virtual void Update () 
	{
		var alpha2 = (biancodissolvenza.renderer.material.color.a - i*0.01F);
		var newColor2 = biancodissolvenza.renderer.material.color;
		newColor2.a = alpha2; 
		biancodissolvenza.renderer.material.color = newColor2; 
	}
	public virtual void Main () {}
}
