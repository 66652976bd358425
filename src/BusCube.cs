/*
 * Ends most levels once the escorted characters reach their markers. On entering a trigger tagged
 * "celcube", "buscube" or "cellpoint", it stops the walk animations for the current level and
 * disables that character's CharterScript; the first two tags also start a coroutine. "buscube"
 * leads straight to OnComplete, while "celcube" opens the cell gate, lets the character walk in,
 * closes the gate and then completes the level, either by chaining OnComplete (levels 1/2) or with
 * its own copy of the completion steps (4, 6, 10). Level n shares a branch with n+10, and levels 7
 * and 8 have none here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BusCube : MonoBehaviour
{

    /// <summary>
    /// Start shows rcccanves and hides cf2canves at the beginning of each level.
    /// </summary>
    public Canvas rcccanves;
    public Canvas cf2canves;
    public GameObject levelcompletepanel, completeimg;
    public GameObject criminal, coppistol,copstand,thirdcam;
    /// <summary>
    /// cellgate is driven with "prisoner_cell_gate" for levels 1/2 and 10 but with "open" for 4 and
    /// 6, so its controller must handle whichever parameter the level uses.
    /// </summary>
    public Animator cellgate,bus_door;

    public GameObject lvl4criminal, lvl4coppistol , lvl4copstand;

    public GameObject lvl5criminal, lvl5coppistol, lvl5copstand, lvl5criminalcam;

    public GameObject lvl6criminal, lvl6coppistol, lvl6copstand;

    public GameObject lvl9criminal, lvl9coppistol, lvl9criminalcam, rcccamera;

    public GameObject lvl10criminal,lvl10coppistol, lvl10copstand;
    /// <summary>
    /// Shared by every completion coroutine: winC stops a second coroutine (e.g. OnComplete chained
    /// from wait after a "buscube" hit already started it) from advancing the level twice, and
    /// adbool does the same for the ad calls.
    /// </summary>
    bool winC;
    bool adbool;

    void Start()
    {
        // Undoes the 0.0001 time scale that the completion coroutines leave behind.
        Time.timeScale = 1f;
        rcccanves.enabled = true;
        cf2canves.enabled = false;
        
     
      
        Debug.Log("ajkdhfklajsdfkljaklsd");
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)

    {
        // Branches on the saved level first and then on the tag; only the listed levels react, and
        // any other value passes through with no effect.
        if (PlayerPrefs.GetInt("Level_Number") == 1||PlayerPrefs.GetInt("Level_Number")== 2 || PlayerPrefs.GetInt("Level_Number") == 11 || PlayerPrefs.GetInt("Level_Number") == 12)
        {
            if (other.gameObject.tag == "celcube")
            {
                criminal.GetComponent<Animator>().SetBool("ciminalwalk", false);
                coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.criminal.GetComponent<CharterScript>().enabled = false;
                // The celcube path opens the cell and ends the level through wait; the buscube
                // path skips the cell and ends it through OnComplete.
                bus_door.SetBool("Door", false);
                StartCoroutine("wait");
            }
            else if (other.gameObject.tag == "buscube")
            {
                criminal.GetComponent<Animator>().SetBool("ciminalwalk", false);
                coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.criminal.GetComponent<CharterScript>().enabled = false;
                bus_door.SetBool("Door", false);
     
                StartCoroutine("OnComplete");
            }
            // cellpoint only stops the walk and starts no coroutine, so on its own it never
            // completes the level.
            if (other.gameObject.tag == "cellpoint")
            {
                criminal.GetComponent<Animator>().SetBool("ciminalwalk", false);

                this.criminal.GetComponent<CharterScript>().enabled = false;

            }
        }

        else if (PlayerPrefs.GetInt("Level_Number") == 3 || PlayerPrefs.GetInt("Level_Number") == 13)
        {
            if (other.gameObject.tag == "buscube")
            {
                criminal.GetComponent<Animator>().SetBool("walk", false);
                coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.criminal.GetComponent<CharterScript>().enabled = false;
                bus_door.SetBool("Door", false);

                StartCoroutine("OnComplete");
            }

        }

        else if (PlayerPrefs.GetInt("Level_Number") == 4 || PlayerPrefs.GetInt("Level_Number") == 14)
        {
            if (other.gameObject.tag == "celcube")
            {
                lvl4criminal.GetComponent<Animator>().SetBool("criminalwalk", false);
                lvl4coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.lvl4criminal.GetComponent<CharterScript>().enabled = false;
                
                StartCoroutine("wait1");
            }
            if (other.gameObject.tag == "cellpoint")
            {
                lvl4criminal.GetComponent<Animator>().SetBool("criminalwalk", false);

                this.lvl4criminal.GetComponent<CharterScript>().enabled = false;

            }
        }

        else if (PlayerPrefs.GetInt("Level_Number") == 5|| PlayerPrefs.GetInt("Level_Number") == 15)
        {
            if (other.gameObject.tag == "buscube")
            {
                lvl5criminal.GetComponent<Animator>().SetBool("walk", false);
                lvl5coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.lvl5criminal.GetComponent<CharterScript>().enabled = false;
                bus_door.SetBool("Door", false);
                // Switches off the follow cameras before the completion delay; level 9 also turns
                // rcccamera on explicitly.
                lvl5criminalcam.SetActive(false);
                thirdcam.SetActive(false);
                StartCoroutine("OnComplete");
            }
        }

        else if (PlayerPrefs.GetInt("Level_Number") == 6 || PlayerPrefs.GetInt("Level_Number") == 16)
        {

            if (other.gameObject.tag == "celcube")
            {
                lvl6criminal.GetComponent<Animator>().SetBool("walk", false);
                lvl6coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.lvl6criminal.GetComponent<CharterScript>().enabled = false;
                // Hiding the celcube keeps it from starting waitlvl6 a second time.
                other.gameObject.SetActive(false);
                StartCoroutine("waitlvl6");
            }
            if (other.gameObject.tag == "cellpoint")
            {
                lvl6criminal.GetComponent<Animator>().SetBool("walk", false);

                this.lvl6criminal.GetComponent<CharterScript>().enabled = false;

            }
        }

        else if (PlayerPrefs.GetInt("Level_Number") == 9|| PlayerPrefs.GetInt("Level_Number") == 19)
        {
            if (other.gameObject.tag == "buscube")
            {
                lvl9criminal.GetComponent<Animator>().SetBool("walk", false);
                lvl9coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.lvl9criminal.GetComponent<CharterScript>().enabled = false;
                bus_door.SetBool("Door", false);
                lvl9criminalcam.SetActive(false);
                thirdcam.SetActive(false);
                rcccamera.SetActive(true);
                StartCoroutine("OnComplete");
            }
        }

        else if (PlayerPrefs.GetInt("Level_Number") == 10 || PlayerPrefs.GetInt("Level_Number") == 20)
        {

            if (other.gameObject.tag == "celcube")
            {
                lvl10criminal.GetComponent<Animator>().SetBool("ciminalwalk", false);
                lvl10coppistol.GetComponent<Animator>().SetBool("copwalk", false);
                this.lvl10criminal.GetComponent<CharterScript>().enabled = false;
                other.gameObject.SetActive(false);
                StartCoroutine("waitlvl10");
            }
            if (other.gameObject.tag == "cellpoint")
            {
                lvl10criminal.GetComponent<Animator>().SetBool("ciminalwalk", false);

                this.lvl10criminal.GetComponent<CharterScript>().enabled = false;

            }
        }


    }
    /// <summary>
    /// Levels 1/2: at 2 s the cell gate opens, at 3.5 s the pistol cop is swapped for the standing
    /// cop and the criminal walks again under CharterScript, and at 5.5 s the gate closes and
    /// OnComplete adds 4.5 s before the panel.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
            cellgate.SetBool("prisoner_cell_gate", true);
            yield return new WaitForSeconds(1.5f);
            coppistol.SetActive(false);
            copstand.SetActive(true);
            this.criminal.GetComponent<Animator>().SetBool("ciminalwalk", true);
            this.criminal.GetComponent<CharterScript>().enabled = true;
            yield return new WaitForSeconds(2f);
            cellgate.SetBool("prisoner_cell_gate", false);
            StartCoroutine("OnComplete");

    }
    /// <summary>
    /// Level 4 version of the cell sequence with the completion steps inline: the gate opens at 2
    /// s, the criminal walks in at 3.5 s, the gate closes at 5.5 s, the complete image appears at
    /// 8.5 s and the panel at 11 s.
    /// </summary>
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(2);
        cellgate.SetBool("open", true);
    
        yield return new WaitForSeconds(1.5f);
        lvl4coppistol.SetActive(false);
        lvl4copstand.SetActive(true);
        lvl4criminal.GetComponent<Animator>().SetBool("criminalwalk", true);
        this.lvl4criminal.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(2f);
        cellgate.SetBool("open", false);
        yield return new WaitForSeconds(3f);
        completeimg.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        levelcompletepanel.SetActive(true);
        AudioListener.pause = true;

        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelCompleteOrPause();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        // Increments once per instance and stops at 20: 19 becomes 20, and 20 stays 20.
        if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
        {
            PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
            winC = true;
        }
        // A near-zero scale rather than zero, which still all but stops gameplay behind the panel;
        // Start sets it back to 1.
        Time.timeScale = 0.0001f;
 
    }
    /// <summary>
    /// Level 6 version with shorter opening steps: the gate opens at 1 s, the walk starts at 2 s,
    /// the gate closes at 4 s, the image appears at 7 s and the panel at 9.5 s.
    /// </summary>
    IEnumerator waitlvl6()
    {
        yield return new WaitForSeconds(1);
        cellgate.SetBool("open", true);

        yield return new WaitForSeconds(1f);
        lvl6coppistol.SetActive(false);
        lvl6copstand.SetActive(true);
        lvl6criminal.GetComponent<Animator>().SetBool("walk", true);
        this.lvl6criminal.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(2f);
        cellgate.SetBool("open", false);
        yield return new WaitForSeconds(3f);
        completeimg.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        levelcompletepanel.SetActive(true);
        AudioListener.pause = true;
        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelCompleteOrPause();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
        {
            PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
            winC = true;
        }
        Time.timeScale = 0.0001f;

    }

    /// <summary>
    /// Level 10 version with the same timing as waitlvl6, but using the "prisoner_cell_gate" and
    /// "ciminalwalk" parameters.
    /// </summary>
    IEnumerator waitlvl10()
    {
        yield return new WaitForSeconds(1);
        cellgate.SetBool("prisoner_cell_gate", true);

        yield return new WaitForSeconds(1f);
        lvl10coppistol.SetActive(false);
        lvl10copstand.SetActive(true);
        lvl10criminal.GetComponent<Animator>().SetBool("ciminalwalk", true);
        this.lvl10criminal.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(2f);
        cellgate.SetBool("prisoner_cell_gate", false);
        yield return new WaitForSeconds(3f);
        completeimg.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        levelcompletepanel.SetActive(true);
        AudioListener.pause = true;
        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelCompleteOrPause();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
        {
            PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
            winC = true;
        }
        Time.timeScale = 0.0001f;

    }

    /// <summary>
    /// Shared ending for the buscube paths and for wait: the complete image after 2 s and the panel
    /// after 4.5 s, then the global audio pause, a single ad call, the level increment and the
    /// slowed time scale.
    /// </summary>
    IEnumerator OnComplete()
    {
        yield return new WaitForSeconds(2);
        completeimg.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        levelcompletepanel.SetActive(true);
        AudioListener.pause = true;
        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelCompleteOrPause();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
        {
            PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
            winC = true;
        }
        Time.timeScale = 0.0001f;
    }

 
}
