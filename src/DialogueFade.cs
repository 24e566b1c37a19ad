/// <summary>
/// Once terraparticles' renderer is enabled, waits lifeTime seconds, fades dialogo2 in by 0.02
/// alpha per frame, then after lifeTime2 more seconds fades it out by 0.01 per frame. When alpha
/// reaches 0.08 or less, it swaps the non-controllable woodle and camera1 for camera2, the
/// controllable woodle and waterdrop.
/// </summary>
[System.Serializable]
public class DialogueFade : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject terraparticles;
	public UnityEngine.GameObject dialogo2;
	public UnityEngine.GameObject maincamera2;
	public UnityEngine.GameObject maincamera1;
	public UnityEngine.GameObject woodlecomandabile;
	public UnityEngine.GameObject woodlenoncomandabile;
	public UnityEngine.GameObject waterdrop;
	public float lifeTime;
	public float timer;
	public float lifeTime2;
	public float timer2;
	public int assolvenza;
	public DialogueFade()
	{
		this.lifeTime = 16f;
		this.lifeTime2 = 7f;
	}
	public virtual void Update()
	{
		if (this.terraparticles.renderer.enabled)
		{
			this.timer += UnityEngine.Time.deltaTime;
			// assolvenza counts fade-in frames and stops them after 61, adding at most 1.22 alpha
			// in total.
			if (this.timer >= this.lifeTime && this.assolvenza <= 60)
			{
				float a = this.dialogo2.renderer.material.color.a + 0.02f;
				UnityEngine.Color fadeInColor = this.dialogo2.renderer.material.color;
				fadeInColor.a = a;
				this.dialogo2.renderer.material.color = fadeInColor;
				this.assolvenza++;
			}
			// The fade-out timer starts once 50 fade-in frames have run.
			if (this.assolvenza >= 50)
			{
				this.timer2 += UnityEngine.Time.deltaTime;
				if (this.timer2 >= this.lifeTime2)
				{
					float a = this.dialogo2.renderer.material.color.a - 0.01f;
					UnityEngine.Color fadeOutColor = this.dialogo2.renderer.material.color;
					fadeOutColor.a = a;
					this.dialogo2.renderer.material.color = fadeOutColor;
				}
				// This is checked every frame, so the object swap repeats on each frame after
				// alpha drops.
				if (this.dialogo2.renderer.material.color.a <= 0.08f)
				{
					this.woodlenoncomandabile.SetActiveRecursively(false);
					this.maincamera2.SetActiveRecursively(true);
					this.maincamera1.SetActiveRecursively(false);
					this.woodlecomandabile.SetActiveRecursively(true);
					this.waterdrop.SetActiveRecursively(true);
				}
			}
		}
	}
}
