/*
 * Scripts the prisoner's walk to the cell through tagged trigger points. Each trigger halts the
 * prisoner's animation and CharterScript, then a coroutine opens gates, resumes walking or ends
 * the level. The cube trigger opens both jail gates and later activates two cameras. The cellpoint
 * trigger opens the cell gate, and jailpoint closes it and shows the completion screens.
 */
using System.Collections;
using UnityEngine;

public class criminal : MonoBehaviour
{
	public Canvas rcccanves;

	public GameObject cam1;

	public GameObject cam2;

	public GameObject prisoner;

	public GameObject levelcompletepanel;

	public GameObject completeimg;

	public Animator cellgate1;

	public Animator jailgate1;

	public Animator jailgate2;

	private bool winC;

	private bool adbool;

	private void Start()
	{
		Time.timeScale = 1f;
		Debug.Log("chk script");
	}

	private void Update()
	{
	}

	/// <summary>
	/// The three tag checks are independent. Entering a trigger with the same tag again starts
	/// another run of its coroutine.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "cube")
		{
			prisoner.GetComponent<Animator>().SetBool("walk", false);
			prisoner.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("wait");
		}
		if (col.gameObject.tag == "cellpoint")
		{
			prisoner.GetComponent<Animator>().SetBool("walk", false);
			prisoner.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("wait1");
		}
		if (col.gameObject.tag == "jailpoint")
		{
			prisoner.GetComponent<Animator>().SetBool("walk", false);
			prisoner.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("wait2");
		}
	}

	private IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		jailgate1.SetBool("open", true);
		jailgate2.SetBool("open", true);
		yield return new WaitForSeconds(1.5f);
		prisoner.GetComponent<Animator>().SetBool("walk", true);
		prisoner.GetComponent<CharterScript>().enabled = true;
		yield return new WaitForSeconds(2f);
		cam1.SetActive(true);
		yield return new WaitForSeconds(10f);
		cam2.SetActive(true);
	}

	private IEnumerator wait1()
	{
		yield return new WaitForSeconds(1.5f);
		cellgate1.SetBool("open", true);
		yield return new WaitForSeconds(1.5f);
		prisoner.GetComponent<Animator>().SetBool("walk", true);
		prisoner.GetComponent<CharterScript>().enabled = true;
	}

	private IEnumerator wait2()
	{
		yield return new WaitForSeconds(1.5f);
		prisoner.GetComponent<Animator>().SetBool("walk", false);
		prisoner.GetComponent<CharterScript>().enabled = false;
		yield return new WaitForSeconds(1f);
		cellgate1.SetBool("open", false);
		rcccanves.enabled = true;
		yield return new WaitForSeconds(5f);
		completeimg.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		levelcompletepanel.SetActive(true);
		// adbool limits the ad calls to once per component, even if wait2 runs more than once.
		if (!adbool)
		{
			AdsScript.ShowAdOnLevelCompleteOrPause();
			AdsScript.ShowRightBanner();
			adbool = true;
		}
		// Advances the saved level once, and only while it is at most 19, so the highest stored
		// value is 20. winC blocks a second increment.
		if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
		{
			PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
			winC = true;
		}
		// A near-zero timeScale freezes play behind the panel. The Start methods of this and the
		// other scripts reset it to 1.
		Time.timeScale = 0.0001f;
	}
}
