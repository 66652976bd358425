/*
 * Stops the criminal at the first buscube trigger by disabling its walk animation and
 * CharterScript, then sets the static oncollide flag.
 */
using UnityEngine;

public class prisoner : MonoBehaviour
{
	public GameObject criminal;

	private bool chk;

	/// <summary>
	/// Because the field is static, it keeps its value across scene loads until something resets
	/// it.
	/// </summary>
	public static bool oncollide = false;

	private void Start()
	{
		Time.timeScale = 1f;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "buscube" && !chk)
		{
			criminal.GetComponent<Animator>().SetBool("walk", false);
			criminal.GetComponent<CharterScript>().enabled = false;
			chk = true;
			oncollide = true;
		}
	}
}
