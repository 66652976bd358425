/*
 * Rotates the object about the up axis while the pointer drags over it, opposite to horizontal
 * mouse movement.
 */
using UnityEngine;

public class Rotate_Touch : MonoBehaviour
{
	private float rotspeed = 10f;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OnMouseDrag()
	{
		float angle = Input.GetAxis("Mouse X") * rotspeed * Mathf.Deg2Rad;
		transform.RotateAround(Vector3.up, -angle);
	}
}
