/*
 * When the Player-tagged object enters, stops and hides the walking cop, then activates the
 * controller and its camera.
 */
using UnityEngine;

public class trigger_cube : MonoBehaviour
{
	public GameObject cop;

	public GameObject controller;

	public GameObject controllercam;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			cop.GetComponent<Animator>().SetBool("copwalk", false);
			cop.SetActive(false);
			controller.SetActive(true);
			controllercam.SetActive(true);
		}
	}
}
