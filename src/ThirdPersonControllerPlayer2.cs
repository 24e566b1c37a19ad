using UnityEngine;

/// <summary>
/// The helper character's controller: the same movement, read from the second player's axes.
/// </summary>
[System.Serializable]
public class ThirdPersonControllerPlayer2 : ThirdPersonController
{
	public ThirdPersonControllerPlayer2 ()
	{
		asseorizzontale = "Horizontal2";
		asseverticale = "Vertical2";
	}
}
