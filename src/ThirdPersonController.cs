using UnityEngine;

/// <summary>
/// Moves its character each frame from the stick: the gait sets the target speed, the speed moves
/// toward it at speedSmoothing per second, gravity pulls down while above the ground, and the gait's
/// clip plays at no more than its MaxAnimationSpeed.
/// </summary>
[System.Serializable]
public class ThirdPersonController : MonoBehaviour
{
	public float walkSpeed = 4.0f;
	public float trotSpeed = 5.0f;
	public float runSpeed = 8.0f;
	public float walkMaxAnimationSpeed = 1.5f;
	public float trotMaxAnimationSpeed = 1.0f;
	public float runMaxAnimationSpeed = 2.0f;
	public float speedSmoothing = 9.0f;
	public float gravity = 40.0f;

	public string asseorizzontale = "Horizontal";
	public string asseverticale = "Vertical";

	public CharacterState2 _characterState;
	public float moveSpeed;
	public float verticalSpeed;
	public Vector3 moveDirection;

	public virtual void Update ()
	{
		Vector3 stick = new Vector3(Input.GetAxis(asseorizzontale), 0, Input.GetAxis(asseverticale));
		float spinta = Mathf.Clamp(stick.magnitude, 0, 1);
		float targetSpeed = 0;
		float maxAnimationSpeed = 0;
		_characterState = CharacterState2.Idle;
		if (spinta > 0.1f)
		{
			moveDirection = stick.normalized;
			_characterState = CharacterState2.Walking;
			targetSpeed = walkSpeed;
			maxAnimationSpeed = walkMaxAnimationSpeed;
		}
		if (spinta > 0.5f)
		{
			_characterState = CharacterState2.Trotting;
			targetSpeed = trotSpeed;
			maxAnimationSpeed = trotMaxAnimationSpeed;
		}
		if (spinta > 0.9f)
		{
			_characterState = CharacterState2.Running;
			targetSpeed = runSpeed;
			maxAnimationSpeed = runMaxAnimationSpeed;
		}
		moveSpeed = Mathf.Lerp(moveSpeed, targetSpeed, speedSmoothing * Time.deltaTime);

		// The ground is at y 0.
		if (transform.position.y > 0)
			verticalSpeed -= gravity * Time.deltaTime;
		else
			verticalSpeed = 0;
		Vector3 position = transform.position + moveDirection * (moveSpeed * Time.deltaTime) + new Vector3(0, verticalSpeed * Time.deltaTime, 0);
		if (position.y < 0)
			position.y = 0;
		transform.position = position;

		if (gameObject.animation != null)
		{
			string clip = _characterState.ToString();
			gameObject.animation.Play(clip);
			gameObject.animation[clip].speed = Mathf.Clamp(moveSpeed, 0, maxAnimationSpeed);
		}
	}
}
