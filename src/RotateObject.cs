/*
 * Spins the object each frame about Vector3.down at a rate of 0.3 per second, independent of frame
 * rate.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		transform.RotateAround(Vector3.down, 0.3f * Time.deltaTime);
	}
}
