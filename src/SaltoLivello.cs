/*
 * Counts frames while a start, Jump or PadB button is held, and loads scene livello once 200 such
 * frames have accumulated.
 */
using UnityEngine;

[System.Serializable]
public class SaltoLivello : MonoBehaviour {
	public int numero;

	public int livello;

	public virtual void Update () 
	{
		if(Input.GetButton("StartTastiera") || Input.GetButton("StartPad360") || Input.GetButton("Jump") || 
		   Input.GetButton("PadB"))
		numero++;
		if(numero >= 200)
		{
		Application.LoadLevel(livello);
		}
	}
	public virtual void Main () {}
}
