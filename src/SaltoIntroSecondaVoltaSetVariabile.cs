/*
 * On Start, stores 1 under "saltolivello6", which makes SaltoIntroSecondaVolta skip ahead.
 */
using UnityEngine;

[System.Serializable]
public class SaltoIntroSecondaVoltaSetVariabile : MonoBehaviour {
	public int variabileattivata;
	
	public virtual void Start () 
	{
		PlayerPrefs.SetInt("saltolivello6", 1);
	}
	public virtual void Main () {}
}
