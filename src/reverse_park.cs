/*
 * Sets the static parkingactive flag when an object tagged front enters. Nothing here clears it.
 */
using UnityEngine;

public class reverse_park : MonoBehaviour
{
	public static bool parkingactive;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "front")
		{
			parkingactive = true;
		}
	}
}
