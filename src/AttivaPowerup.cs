/*
 * Each frame sums the saved scores for levels 1 to 7. Once the total reaches punteggionecessario,
 * it enables foglia's collider and gives foglia the fogliamaterial material.
 */
using UnityEngine;

[System.Serializable]
public class AttivaPowerup : MonoBehaviour {
	public int punteggionecessario;
	public int punteggioottenuto;

	public GameObject foglia;
	public Material fogliamaterial;



	public virtual void Update () 
	{
		// A key that was never saved reads as 0 from PlayerPrefs, so an unplayed level adds
		// nothing to the total.
		punteggioottenuto = PlayerPrefs.GetInt("punteggiolevel1") + PlayerPrefs.GetInt("punteggiolevel2") + PlayerPrefs.GetInt("punteggiolevel3") +
			PlayerPrefs.GetInt("punteggiolevel4") + PlayerPrefs.GetInt("punteggiolevel5") + PlayerPrefs.GetInt("punteggiolevel6") +
			PlayerPrefs.GetInt("punteggiolevel7"); 
		if(punteggioottenuto >= punteggionecessario)
		{
			foglia.collider.enabled = true;
			foglia.renderer.material = fogliamaterial;
		}

	}
	public virtual void Main () {}
}
