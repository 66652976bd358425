/*
 * Turns traffic-AI commands into walking animation: Start hooks two callbacks on TSTrafficAI,
 * OnAIUpdate stores speed and direction, and Update passes them to Locomotion each frame.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
	protected Animator animator;

	private float speed;

	public float direction;

	private Locomotion locomotion;

	private Rigidbody body;

	private void Start()
	{
		body = GetComponent<Rigidbody>();
		animator = GetComponent<Animator>();
		locomotion = new Locomotion(animator);
		TSTrafficAI trafficAI = GetComponent<TSTrafficAI>();
		trafficAI.OnUpdateAI = OnAIUpdate;
		trafficAI.UpdateCarSpeed = UpdateSpeed;
	}

	private void UpdateSpeed(out float carSpeed)
	{
		carSpeed = body.velocity.z;
	}

	private void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
	{
		// Throttle 0.8 with brake 0.3 gives speed 0.5, and braking at least as hard as throttle
		// gives 0.
		speed = Mathf.Clamp01(throttle - brake);
		direction = steering;
	}

	private void Update()
	{
		if (animator)
		{
			if (body.constraints != RigidbodyConstraints.FreezeRotation)
			{
				body.constraints = RigidbodyConstraints.FreezeRotation;
			}
			// Steering is scaled by 45, so a steering value of 0.5 is passed as 22.5.
			locomotion.Do(speed, 45f * direction);
		}
	}
}
