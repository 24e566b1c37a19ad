/*
 * Turns off the emitter on particlespunteggio lifeTimeBerry seconds after emission is seen, so
 * each score burst stays short.
 */
using UnityEngine;

[System.Serializable]
public class PunteggioParticles : MonoBehaviour
{
    public GameObject particlespunteggio;
    public float lifeTimeBerry;
    public float timerberry;

    public PunteggioParticles()
    {
        lifeTimeBerry = 0.5f;
    }

    public virtual void Update()
    {
        if (particlespunteggio.particleEmitter.emit)
        {
            // The timer runs only while emitting and resets to 0 at the cutoff, ready for the next
            // burst.
            timerberry += Time.deltaTime;
            if (timerberry >= lifeTimeBerry)
            {
                particlespunteggio.particleEmitter.emit = false;
                timerberry = 0;
            }
        }
    }
}
