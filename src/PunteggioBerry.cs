/*
 * Keeps a berry score for each of seven levels in PlayerPrefs, under the keys punteggiolevel1 to
 * punteggiolevel7. Start loads each stored value into the matching punteggioNsec field. Every
 * frame, Update picks the slot from the active scene index and copies that level's count from the
 * Berry component on berryintrovabile into punteggioN. Then, for each livelloN flag that is on, it
 * saves punteggioN plus punteggioNsec as the new stored total and mirrors that total in the static
 * punteggiostaticN.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class PunteggioBerry : MonoBehaviour
{
    /// <summary>
    /// Counts for the current run, filled in Update from Berry; slots 1 to 7 are read in scene
    /// indices 3, 5, 6, 7, 8, 9 and 12.
    /// </summary>
    public int punteggio1;
    public int punteggio2;
    public int punteggio3;
    public int punteggio4;
    public int punteggio5;
    public int punteggio6;
    public int punteggio7;
    /// <summary>
    /// Stored totals captured once in Start; since Update never changes them, it can rewrite the
    /// sum every frame without counting the same berries twice.
    /// </summary>
    public int punteggio1sec;
    public int punteggio2sec;
    public int punteggio3sec;
    public int punteggio4sec;
    public int punteggio5sec;
    public int punteggio6sec;
    public int punteggio7sec;

    /// <summary>
    /// Static copies of the last saved totals, shared by every instance and excluded from
    /// serialization; each is set only while its livello flag is on.
    /// </summary>
    [System.NonSerialized]
    public static int punteggiostatic1;

    [System.NonSerialized]
    public static int punteggiostatic2;

    [System.NonSerialized]
    public static int punteggiostatic3;

    [System.NonSerialized]
    public static int punteggiostatic4;

    [System.NonSerialized]
    public static int punteggiostatic5;

    [System.NonSerialized]
    public static int punteggiostatic6;

    [System.NonSerialized]
    public static int punteggiostatic7;
    /// <summary>
    /// Switches that decide which stored slots Update overwrites; more than one may be on at the
    /// same time.
    /// </summary>
    public bool livello1;
    public bool livello2;
    public bool livello3;
    public bool livello4;
    public bool livello5;
    public bool livello6;
    public bool livello7;
    /// <summary>
    /// Hold each stored score between the read and the write-back in Start.
    /// </summary>
    public int provavar;
    public int provavar2;
    public int provavar3;
    public int provavar4;
    public int provavar5;
    public int provavar6;
    public int provavar7;
    /// <summary>
    /// Must be assigned and carry a Berry component whenever one of the tracked scenes is loaded,
    /// or Update throws.
    /// </summary>
    public GameObject berryintrovabile;

    public virtual void Start()
    {
        // Reads slot 1 and writes it back unchanged; punteggio1sec is read from PlayerPrefs after
        // either branch, so the stored base is fixed before Update starts saving.
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel1"), null))
        {
            provavar = PlayerPrefs.GetInt("punteggiolevel1");
            PlayerPrefs.SetInt("punteggiolevel1", provavar);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel1", 0);
        punteggio1sec = PlayerPrefs.GetInt("punteggiolevel1");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel2"), null))
        {
            provavar2 = PlayerPrefs.GetInt("punteggiolevel2");
            PlayerPrefs.SetInt("punteggiolevel2", provavar2);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel2", 0);
        punteggio2sec = PlayerPrefs.GetInt("punteggiolevel2");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel3"), null))
        {
            provavar3 = PlayerPrefs.GetInt("punteggiolevel3");
            PlayerPrefs.SetInt("punteggiolevel3", provavar3);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel3", 0);
        punteggio3sec = PlayerPrefs.GetInt("punteggiolevel3");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel4"), null))
        {
            provavar4 = PlayerPrefs.GetInt("punteggiolevel4");
            PlayerPrefs.SetInt("punteggiolevel4", provavar4);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel4", 0);
        punteggio4sec = PlayerPrefs.GetInt("punteggiolevel4");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel5"), null))
        {
            provavar5 = PlayerPrefs.GetInt("punteggiolevel5");
            PlayerPrefs.SetInt("punteggiolevel5", provavar5);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel5", 0);
        punteggio5sec = PlayerPrefs.GetInt("punteggiolevel5");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel6"), null))
        {
            provavar6 = PlayerPrefs.GetInt("punteggiolevel6");
            PlayerPrefs.SetInt("punteggiolevel6", provavar6);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel6", 0);
        punteggio6sec = PlayerPrefs.GetInt("punteggiolevel6");
        if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("punteggiolevel7"), null))
        {
            provavar7 = PlayerPrefs.GetInt("punteggiolevel7");
            PlayerPrefs.SetInt("punteggiolevel7", provavar7);
        }
        else
            PlayerPrefs.SetInt("punteggiolevel7", 0);
        punteggio7sec = PlayerPrefs.GetInt("punteggiolevel7");
    }

    public virtual void Update()
    {
        // Application.loadedLevel is the build index of the active scene; only that scene's slot
        // is refreshed, and the other punteggio fields keep their last values.
        if (Application.loadedLevel == 3)
            punteggio1 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic;
        if (Application.loadedLevel == 5)
            punteggio2 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic2;
        if (Application.loadedLevel == 6)
            punteggio3 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic3;
        if (Application.loadedLevel == 7)
            punteggio4 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic4;
        if (Application.loadedLevel == 8)
            punteggio5 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic5;
        if (Application.loadedLevel == 9)
            punteggio6 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic6;
        if (Application.loadedLevel == 12)
            punteggio7 = berryintrovabile.GetComponent<Berry>().punteggioberriesnostatic7;
        // Example: if punteggio1sec was read as 10 in Start and 3 berries are counted now, 13 is
        // saved; a later frame with 4 berries saves 14, not 27.
        if (livello1)
        {
            punteggiostatic1 = punteggio1 + punteggio1sec;
            PlayerPrefs.SetInt("punteggiolevel1", punteggiostatic1);
        }
        if (livello2)
        {
            punteggiostatic2 = punteggio2 + punteggio2sec;
            PlayerPrefs.SetInt("punteggiolevel2", punteggiostatic2);
        }
        if (livello3)
        {
            punteggiostatic3 = punteggio3 + punteggio3sec;
            PlayerPrefs.SetInt("punteggiolevel3", punteggiostatic3);
        }
        if (livello4)
        {
            punteggiostatic4 = punteggio4 + punteggio4sec;
            PlayerPrefs.SetInt("punteggiolevel4", punteggiostatic4);
        }
        if (livello5)
        {
            punteggiostatic5 = punteggio5 + punteggio5sec;
            PlayerPrefs.SetInt("punteggiolevel5", punteggiostatic5);
        }
        if (livello6)
        {
            punteggiostatic6 = punteggio6 + punteggio6sec;
            PlayerPrefs.SetInt("punteggiolevel6", punteggiostatic6);
        }
        // The last slot follows the same rule, with its count read in scene index 12.
        if (livello7)
        {
            punteggiostatic7 = punteggio7 + punteggio7sec;
            PlayerPrefs.SetInt("punteggiolevel7", punteggiostatic7);
        }
    }
}
