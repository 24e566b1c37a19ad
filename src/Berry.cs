using UnityEngine;

/// <summary>
/// A berry: "Player" or "Player2" picks it, the current level's count goes up by one and the berry
/// leaves the scene. Scene build indices 3, 5, 6, 7, 8, 9 and 12 are levels 1 to 7, as PunteggioBerry
/// maps them; the nostatic fields hold the counts for PunteggioBerry to read.
/// </summary>
[System.Serializable]
public class Berry : MonoBehaviour {
	[System.NonSerialized]
	public static int[] punteggioberries = new int[7];
	[System.NonSerialized]
	public static int[] livelli = {3, 5, 6, 7, 8, 9, 12};

	public int punteggioberriesnostatic;
	public int punteggioberriesnostatic2;
	public int punteggioberriesnostatic3;
	public int punteggioberriesnostatic4;
	public int punteggioberriesnostatic5;
	public int punteggioberriesnostatic6;
	public int punteggioberriesnostatic7;

	public virtual void OnTriggerEnter (Collider otherObj) 
	{
		if(otherObj.tag == "Player" || otherObj.tag == "Player2") 
		{
			int livello = System.Array.IndexOf(livelli, Application.loadedLevel);
			if(livello >= 0)
			{
				punteggioberries[livello]++;
			}
			Destroy(gameObject);
		}
	}

	public virtual void Update () 
	{
		punteggioberriesnostatic = punteggioberries[0];
		punteggioberriesnostatic2 = punteggioberries[1];
		punteggioberriesnostatic3 = punteggioberries[2];
		punteggioberriesnostatic4 = punteggioberries[3];
		punteggioberriesnostatic5 = punteggioberries[4];
		punteggioberriesnostatic6 = punteggioberries[5];
		punteggioberriesnostatic7 = punteggioberries[6];
	}
	public virtual void Main () {}
}
