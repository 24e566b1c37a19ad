/*
 * Every frame, sets the playback speed of one named animation clip on another object to an integer
 * value.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimationSpeedUp : MonoBehaviour
{
	public GameObject nemico;
	public int velocitaanimaz;
	public string tipoanimazione;

	void Update (){
		nemico.animation[tipoanimazione].speed = velocitaanimaz;
	}
}
