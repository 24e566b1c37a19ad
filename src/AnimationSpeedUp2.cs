/*
 * Does the same per-frame speed override with a float, so fractional speeds such as 0.5 are
 * possible.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimationSpeedUp2 : MonoBehaviour
{
	public GameObject nemico;
	public float velocitaanimaz;
	public string tipoanimazione;

	void Update (){
		nemico.animation[tipoanimazione].speed = velocitaanimaz;
	}
}
