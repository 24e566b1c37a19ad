/*
 * Skips a scene on repeat visits. Start prepares the saved key "saltolivello6", and Update loads
 * scene livello whenever that key holds 1. SaltoIntroSecondaVoltaSetVariabile is what sets the key
 * to 1.
 */
using UnityEngine;

[System.Serializable]
public class SaltoIntroSecondaVolta : MonoBehaviour {
	public int livello;

	public int variabileattivata;
	
	public virtual void Start () 
	{
	variabileattivata = 1;
	
		if(PlayerPrefs.GetInt("saltolivello6") != null)
		{
			variabileattivata = PlayerPrefs.GetInt("saltolivello6");
			PlayerPrefs.SetInt("saltolivello6", variabileattivata);
		}
		
		else
		{
			PlayerPrefs.SetInt("saltolivello6", 0);
		}
	}
	
	public virtual void Update () 
	{
		if(PlayerPrefs.GetInt("saltolivello6") == 1)
		{
			Application.LoadLevel(livello);
		}
	}
	public virtual void Main () {}
}
