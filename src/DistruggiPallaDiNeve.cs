/*
 * Schedules a target object to be destroyed lifeTime seconds after this component wakes, one
 * second unless the Inspector sets another value.
 */
using System;
using UnityEngine;
[Serializable]
public class DistruggiPallaDiNeve : MonoBehaviour
{
	public DistruggiPallaDiNeve (){
		lifeTime = 1f;
	}

	public float lifeTime;
	public GameObject palladineve;

	void Awake (){
		UnityEngine.Object.Destroy( palladineve, lifeTime );
	}
}
