/*
 * Runs the arrest step for several levels, chosen by the Level_Number value in PlayerPrefs.
 * Touching an object tagged Enemy hides the play panel and shows the arrest button, and leaving it
 * hides the button again. OnArrest then starts the coroutine for that level. Levels 1 and 11, 3
 * and 13, 5 and 15, and 9 and 19 share a branch. Each coroutine waits 1.5 seconds, then swaps the
 * chase cameras and characters for that level's arrested criminal, criminal camera and pistol cop,
 * and starts their walk animations. Other level numbers do nothing on contact or arrest.
 */
using System.Collections;
using UnityEngine;

public class PoliceMan : MonoBehaviour
{
	public GameObject crimainal;

	public GameObject arrestbtn;

	public GameObject panel;

	public GameObject arrested_criminal;

	public GameObject cop;

	public GameObject criminal_Cam;

	public GameObject rcc_maincamera;

	public GameObject bus_camera;

	public GameObject pistolcop;

	public GameObject playpanel;

	public GameObject lvl3criminal;

	public GameObject lvl3body;

	public GameObject lvl3arrestedcriminal;

	public GameObject lvl3criminalcm;

	public GameObject lvl3pistolcop;

	public GameObject lvl5criminal;

	public GameObject lvl5arrestedcriminal;

	public GameObject lvl5criminalcam;

	public GameObject lvl5pistolcop;

	public GameObject lvl9criminal;

	public GameObject lvl9arrestedcriminal;

	public GameObject lvl9criminalcam;

	public GameObject lvl9pistolcop;

	private void Start()
	{
		// Restores normal time when the scene starts, since criminal.wait2 leaves timeScale at
		// 0.0001.
		Time.timeScale = 1f;
	}

	private void Update()
	{
	}

	private void OnCollisionExit(Collision othr)
	{
		// Hides the arrest button when any Enemy contact ends, whatever the level.
		if (othr.gameObject.tag == "Enemy")
		{
			arrestbtn.SetActive(false);
		}
	}

	private void OnCollisionEnter(Collision obj)
	{
		// Only levels 1 and 11 also stop the criminal's run animation and disable its
		// CharterScript, so it stands still while the arrest button is shown.
		if (PlayerPrefs.GetInt("Level_Number") == 1 || PlayerPrefs.GetInt("Level_Number") == 11)
		{
			if (obj.gameObject.tag == "Enemy")
			{
				crimainal.GetComponent<Animator>().SetBool("run", false);
				crimainal.GetComponent<Animator>().SetBool("criminal_idle", true);
				crimainal.GetComponent<CharterScript>().enabled = false;
				playpanel.SetActive(false);
				arrestbtn.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetInt("Level_Number") == 3 || PlayerPrefs.GetInt("Level_Number") == 13)
		{
			if (obj.gameObject.tag == "Enemy")
			{
				playpanel.SetActive(false);
				arrestbtn.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetInt("Level_Number") == 5 || PlayerPrefs.GetInt("Level_Number") == 15)
		{
			if (obj.gameObject.tag == "Enemy")
			{
				playpanel.SetActive(false);
				arrestbtn.SetActive(true);
			}
		}
		else if ((PlayerPrefs.GetInt("Level_Number") == 9 || PlayerPrefs.GetInt("Level_Number") == 19) && obj.gameObject.tag == "Enemy")
		{
			playpanel.SetActive(false);
			arrestbtn.SetActive(true);
		}
	}

	/// <summary>
	/// Coroutines are started by name, so each string must match its method name exactly. A level
	/// outside the four pairs starts nothing.
	/// </summary>
	public void OnArrest()
	{
		if (PlayerPrefs.GetInt("Level_Number") == 1 || PlayerPrefs.GetInt("Level_Number") == 11)
		{
			StartCoroutine("wait");
		}
		if (PlayerPrefs.GetInt("Level_Number") == 3 || PlayerPrefs.GetInt("Level_Number") == 13)
		{
			StartCoroutine("Lvl3Wait");
		}
		if (PlayerPrefs.GetInt("Level_Number") == 5 || PlayerPrefs.GetInt("Level_Number") == 15)
		{
			StartCoroutine("lvl5wait");
		}
		if (PlayerPrefs.GetInt("Level_Number") == 9 || PlayerPrefs.GetInt("Level_Number") == 19)
		{
			StartCoroutine("lvl9wait");
		}
	}

	private IEnumerator wait()
	{
		// WaitForSeconds uses scaled time, so this 1.5 second delay relies on timeScale being 1,
		// as set in Start.
		yield return new WaitForSeconds(1.5f);
		panel.SetActive(true);
		arrestbtn.SetActive(false);
		arrested_criminal.SetActive(true);
		criminal_Cam.SetActive(true);
		rcc_maincamera.SetActive(false);
		crimainal.SetActive(false);
		bus_camera.SetActive(false);
		cop.SetActive(false);
		// The Animator parameter names differ per level (ciminalwalk, criminalwalk, walk), and
		// each must match the parameter in that character's controller.
		arrested_criminal.GetComponent<Animator>().SetBool("ciminalwalk", true);
		pistolcop.GetComponent<Animator>().SetBool("copwalk", true);
	}

	private IEnumerator Lvl3Wait()
	{
		yield return new WaitForSeconds(1.5f);
		panel.SetActive(true);
		arrestbtn.SetActive(false);
		lvl3arrestedcriminal.SetActive(true);
		lvl3criminalcm.SetActive(true);
		rcc_maincamera.SetActive(false);
		lvl3criminal.SetActive(false);
		bus_camera.SetActive(false);
		cop.SetActive(false);
		lvl3arrestedcriminal.GetComponent<Animator>().SetBool("criminalwalk", true);
		lvl3pistolcop.GetComponent<Animator>().SetBool("copwalk", true);
	}

	private IEnumerator lvl5wait()
	{
		yield return new WaitForSeconds(1.5f);
		panel.SetActive(true);
		arrestbtn.SetActive(false);
		lvl5arrestedcriminal.SetActive(true);
		lvl5criminalcam.SetActive(true);
		rcc_maincamera.SetActive(false);
		lvl5criminal.SetActive(false);
		bus_camera.SetActive(false);
		cop.SetActive(false);
		lvl5arrestedcriminal.GetComponent<Animator>().SetBool("walk", true);
		lvl5pistolcop.GetComponent<Animator>().SetBool("copwalk", true);
	}

	private IEnumerator lvl9wait()
	{
		yield return new WaitForSeconds(1.5f);
		panel.SetActive(true);
		arrestbtn.SetActive(false);
		lvl9arrestedcriminal.SetActive(true);
		lvl9criminalcam.SetActive(true);
		rcc_maincamera.SetActive(false);
		lvl9criminal.SetActive(false);
		bus_camera.SetActive(false);
		cop.SetActive(false);
		lvl9arrestedcriminal.GetComponent<Animator>().SetBool("criminalwalk", true);
		lvl9pistolcop.GetComponent<Animator>().SetBool("copwalk", true);
	}
}
