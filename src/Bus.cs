/*
 * Drives the bus side of each level's cutscene. Trigger colliders the bus enters are matched by
 * tag and by the saved "Level_Number", and each match freezes the bus, switches off the rcc canvas
 * and starts a timed coroutine that animates cameras, the bus door and characters. Levels n and
 * n+10 share a branch, so 3 and 13 behave alike. Level 7/17 runs in two stages: a "jailstop"
 * trigger starts lvl7wait, then Update polls the static prisoner.oncollide flag to start
 * lvl7wait1, which shows the completion panel and advances the level. Coroutines are started by
 * name, so renaming one silently stops it from running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bus : MonoBehaviour
{


    public GameObject levelcompletepanel, completeimg, playpanel;
    public GameObject[] levels;

    /// <summary>
    /// rcc is enabled while the player drives and disabled whenever a trigger starts a cutscene;
    /// cf2 is enabled only by the "stop" branch.
    /// </summary>
    public Canvas rcc, cf2;
    public GameObject thirdperson,bus,bus_camera,criminal,coppistol,criminalcam;
    /// <summary>
    /// gate1 and gate3 take the "open1" parameter and gate2 and gate4 take "open2"; all four are
    /// set together on entering and leaving a "gate" trigger.
    /// </summary>
    public Animator bus_door, gate1, gate2, gate3, gate4;
    public GameObject lvl3stop;
    public GameObject lvl1cube, lvl3cube, lv51cube, lvl9cube;
    public GameObject lvl4criminal, lvl4coppistol , lvl4criminalcam;

    public GameObject lvl6criminal,lvl6cam;
    public GameObject lvl7cam1, internalcam;
    public GameObject cellgate1, cellgate2;
    public GameObject prisoner1, prisoner2;
    public GameObject prisonercam1, prisonercam2;
    public GameObject lvl8criminal1, lvl8criminal2;
    public GameObject lvl10criminal, lvl10criminalcam, lvl10coppistol;
    public GameObject cam1, cam2,cam3;
    /// <summary>
    /// winC and adbool keep the level increment and the ad calls in lvl7wait1 to once per instance;
    /// chk lets lvl7wait1 run its body only until it has finished once.
    /// </summary>
    private bool winC;
    private bool adbool;
    private bool chk = true;



    /// <summary>
    /// Static, so it keeps its value across scene loads; the park branch and the level 7/17
    /// jailstop branch set it true, and nothing here sets it back to false.
    /// </summary>
    public static bool timevalue = false;
    // Start is called before the first frame update
    void Start()
    {
        // Restores normal speed, since the completion path sets Time.timeScale to 0.0001.
        Time.timeScale = 1f;
        rcc.enabled = true;




    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame; the flag is cleared right after the start so one true value starts
        // lvl7wait1 once rather than on every frame.
        if (prisoner.oncollide == true)
        {
            StartCoroutine("lvl7wait1");
            prisoner.oncollide = false;
        }

      
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "stop")
        {
            // Each stop branch snaps the bus to a fixed pose before the door cutscene; a level
            // without a branch here (e.g. 2) skips the snap but still runs the common steps below.
            if ((PlayerPrefs.GetInt("Level_Number") == 1) || (PlayerPrefs.GetInt("Level_Number") == 11))
            {
                AudioListener.pause = true;
                bus.transform.position = new Vector3(181, 1150, 1025);
                bus.transform.rotation = Quaternion.Euler(0, 270, 0);

            }

            else if ((PlayerPrefs.GetInt("Level_Number") == 3) || (PlayerPrefs.GetInt("Level_Number") == 13))
            {
                AudioListener.pause = true;
                bus.transform.position = new Vector3(-57, 1150, 832);
                bus.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            else if ((PlayerPrefs.GetInt("Level_Number") == 5) || (PlayerPrefs.GetInt("Level_Number") == 15))
            {
                AudioListener.pause = true;
                bus.transform.position = new Vector3(181, 1150, 911);
                bus.transform.rotation = Quaternion.Euler(0, 270, 0);
            }
            else if ((PlayerPrefs.GetInt("Level_Number") == 9) || (PlayerPrefs.GetInt("Level_Number") == 19))
            {
                AudioListener.pause = true;
                bus.transform.position = new Vector3(-283, 1150, 952);
                bus.transform.rotation = Quaternion.Euler(0, 270, 0);
            }


            // Hiding the stop object keeps this branch from firing again; isKinematic holds the
            // bus still against physics, and wait turns the disabled BoxCollider back on after 3.5
            // s.
            col.gameObject.SetActive(false);
            bus.GetComponent<Rigidbody>().isKinematic = true;
            bus.GetComponent<BoxCollider>().enabled = false;
            rcc.enabled = false;
            cf2.enabled = true;
            lvl1cube.SetActive(true);
            lvl3cube.SetActive(true);
            lv51cube.SetActive(true);
            lvl9cube.SetActive(true);
            StartCoroutine("wait");
   
        }
        else if (col.gameObject.tag == "park")
        {
            // Acts only while reverse_park.parkingactive is true and clears it at once, so one
            // parking attempt yields one cutscene.
            if (reverse_park.parkingactive == true)
            {
                AudioListener.pause = true;
                bus.GetComponent<Rigidbody>().isKinematic = true;
                timevalue = true;
                Debug.Log("bus bool value  " + timevalue);
                reverse_park.parkingactive = false;
                rcc.enabled = false;
                playpanel.SetActive(false);
                // Wait1 chooses its branch from Level_Number; for levels outside 2, 4, 6, 10 and
                // their +10 twins it ends without doing anything.
                StartCoroutine("Wait1");
            }

        }

        else if (col.gameObject.tag == "jailstop")
        {
  
            // Level 7/17 starts the prison-cell sequence and 8/18 runs lvl8wait instead; both need
            // reverse_park.parkingactive true and clear it, but only 7/17 sets timevalue.
            if(PlayerPrefs.GetInt("Level_Number")== 7|| PlayerPrefs.GetInt("Level_Number") == 17)
            {
                if (reverse_park.parkingactive == true && (PlayerPrefs.GetInt("Level_Number") == 7 || PlayerPrefs.GetInt("Level_Number") == 17))
                {
                    AudioListener.pause = true;
                    bus.GetComponent<Rigidbody>().isKinematic = true;
                    timevalue = true;
                    reverse_park.parkingactive = false;
                    rcc.enabled = false;
                    playpanel.SetActive(false);
                    StartCoroutine("lvl7wait");
                }
            }
            if (PlayerPrefs.GetInt("Level_Number") == 8 || PlayerPrefs.GetInt("Level_Number") == 18)
            {

                if (reverse_park.parkingactive == true && (PlayerPrefs.GetInt("Level_Number") == 8 || PlayerPrefs.GetInt("Level_Number") == 18))
                {
                    AudioListener.pause = true;
                    bus.GetComponent<Rigidbody>().isKinematic = true;
                    reverse_park.parkingactive = false;
                    rcc.enabled = false;
                    playpanel.SetActive(false);
                    StartCoroutine("lvl8wait");
                }
            }
        }

        else if (col.gameObject.tag == "gate")
        {
            Debug.Log("gate trigger active");

            gate1.SetBool("open1", true);
            gate2.SetBool("open2", true);
            gate3.SetBool("open1", true);
            gate4.SetBool("open2", true);
        }
    }

    /// <summary>
    /// Leaving the gate trigger resets the same four parameters so the gates close again behind the
    /// bus.
    /// </summary>
    void OnTriggerExit(Collider obj)
    {
        if (obj.gameObject.tag == "gate")
        {

            gate1.SetBool("open1", false);
            gate2.SetBool("open2", false);
            gate3.SetBool("open1", false);
            gate4.SetBool("open2", false);
        }
    }
    /// <summary>
    /// Timeline after a "stop": at 2 s the bus camera turns on and rotates, at 3 s the door opens,
    /// at 3.5 s the bus collider returns, the third-person character appears and lvl3stop's
    /// collider is disabled, at 4.5 s the character starts walking, and at 7.5 s the bus camera
    /// turns off.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        bus_camera.SetActive(true);
        AudioListener.pause = true;
        bus_camera.GetComponent<Animator>().SetBool("camerarot", true);
        yield return new WaitForSeconds(1f);

        bus_door.SetBool("Door", true);

        yield return new WaitForSeconds(0.50f);
        bus.GetComponent<BoxCollider>().enabled = true;
        thirdperson.SetActive(true);
        lvl3stop.GetComponent<BoxCollider>().enabled = false;


        yield return new WaitForSeconds(1f);
        thirdperson.GetComponent<Animator>().SetBool("copwalk", true);
        yield return new WaitForSeconds(3f);
        bus_camera.SetActive(false);
    }
    /// <summary>
    /// Every branch follows one timeline: at 2 s the bus camera turns on and bus physics is
    /// restored (isKinematic false), at 3 s the door opens, at 3.5 s that level's criminal appears
    /// and walks. The parameter names ("ciminalwalk" or "criminalwalk") must match each character's
    /// Animator controller.
    /// </summary>
    IEnumerator Wait1()
    {
        if ((PlayerPrefs.GetInt("Level_Number") == 2)|| (PlayerPrefs.GetInt("Level_Number") == 12))
        {
            Debug.Log("chk satge");
            yield return new WaitForSeconds(2);
            bus_camera.SetActive(true);
            AudioListener.pause = true;
            bus_camera.GetComponent<Animator>().SetBool("camerarot", true);
            bus.GetComponent<Rigidbody>().isKinematic = false;
            yield return new WaitForSeconds(1f);

            bus_door.SetBool("Door", true);

            yield return new WaitForSeconds(0.50f);
            this.criminal.SetActive(true);
            this.criminal.GetComponent<Animator>().SetBool("ciminalwalk", true);
            coppistol.GetComponent<Animator>().SetBool("copwalk", true);
            yield return new WaitForSeconds(2f);
            criminalcam.SetActive(true);
        }

        else if ((PlayerPrefs.GetInt("Level_Number") == 4)|| (PlayerPrefs.GetInt("Level_Number") == 14))
        {
            yield return new WaitForSeconds(2);
            bus_camera.SetActive(true);
            AudioListener.pause = true;
            bus_camera.GetComponent<Animator>().SetBool("camerarot", true);
            bus.GetComponent<Rigidbody>().isKinematic = false;
            yield return new WaitForSeconds(1f);
       
            bus_door.SetBool("Door", true);
         
            yield return new WaitForSeconds(0.50f);
            lvl4criminal.SetActive(true);
            lvl4criminal.GetComponent<Animator>().SetBool("criminalwalk", true);
            lvl4coppistol.GetComponent<Animator>().SetBool("copwalk", true);
            yield return new WaitForSeconds(2f);
            lvl4criminalcam.SetActive(true);
        }

        else if ((PlayerPrefs.GetInt("Level_Number") == 6) || (PlayerPrefs.GetInt("Level_Number") == 16))
        {

            yield return new WaitForSeconds(2);
            bus_camera.SetActive(true);
            AudioListener.pause = true;
            bus_camera.GetComponent<Animator>().SetBool("camerarot", true);
            bus.GetComponent<Rigidbody>().isKinematic = false;
            yield return new WaitForSeconds(1f);
     
            bus_door.SetBool("Door", true);
        
            yield return new WaitForSeconds(0.50f);
            lvl6criminal.SetActive(true);
            lvl6criminal.GetComponent<Animator>().SetBool("criminalwalk", true);
            lvl6cam.SetActive(true);
        }

    
        else if ((PlayerPrefs.GetInt("Level_Number") == 10) || (PlayerPrefs.GetInt("Level_Number") == 20))
        {
            Debug.Log("chk satge");
            yield return new WaitForSeconds(2);
            bus_camera.SetActive(true);
            AudioListener.pause = true;
            bus_camera.GetComponent<Animator>().SetBool("camerarot", true);
            bus.GetComponent<Rigidbody>().isKinematic = false;
            yield return new WaitForSeconds(1f);
          
            bus_door.SetBool("Door", true);
         
            yield return new WaitForSeconds(0.50f);
            lvl10criminal.SetActive(true);
            lvl10criminal.GetComponent<Animator>().SetBool("ciminalwalk", true);
            lvl10coppistol.GetComponent<Animator>().SetBool("copwalk", true);
            yield return new WaitForSeconds(2f);
            lvl10criminalcam.SetActive(true);
        }
    }
    /// <summary>
    /// First stage of level 7/17: the bus door opens at 2 s, the first cell gate at 4 s, and the
    /// first prisoner starts walking with CharterScript enabled at 6.5 s; at 9 s prisonercam1
    /// replaces lvl7cam1.
    /// </summary>
    IEnumerator lvl7wait()
    {
        yield return new WaitForSeconds(2);
        bus_door.SetBool("Door", true);
        lvl7cam1.SetActive(true);
        AudioListener.pause = true;
        internalcam.GetComponent<Animator>().SetBool("camera_anim", true);
        yield return new WaitForSeconds(2f);
        cellgate1.GetComponent<Animator>().SetBool("prisoner_cell_gate", true);
        yield return new WaitForSeconds(2.50f);

        prisoner1.GetComponent<Animator>().SetBool("walk", true);
        prisoner1.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(2.50f);


        prisonercam1.SetActive(true);
        lvl7cam1.SetActive(false);


    }
    /// <summary>
    /// Second stage: runs the same gate-and-walk pattern for the second prisoner, gives driving
    /// back by re-enabling rcc at 7 s, then shows the complete image at 23 s and the panel at 25.5
    /// s.
    /// </summary>
    IEnumerator lvl7wait1()
    {
        if (chk == true)
        {
            prisonercam1.SetActive(true);
            lvl7cam1.SetActive(true);

            internalcam.GetComponent<Animator>().SetBool("camera_anim", true);
            yield return new WaitForSeconds(2f);
            cellgate2.GetComponent<Animator>().SetBool("prisoner_cell_gate2", true);
            yield return new WaitForSeconds(2.50f);

            prisoner2.GetComponent<Animator>().SetBool("walk", true);
            prisoner2.GetComponent<CharterScript>().enabled = true;
            yield return new WaitForSeconds(2.50f);


            prisonercam2.SetActive(true);
            lvl7cam1.SetActive(false);

            prisoner.oncollide = false;
            rcc.enabled = true;

            yield return new WaitForSeconds(16);
            completeimg.SetActive(true);
            yield return new WaitForSeconds(2.5f);
            levelcompletepanel.SetActive(true);

            // adbool stops the ad calls from repeating if this block runs again on the same
            // instance.
            if (adbool == false)
            {
                AdsScript.ShowAdOnLevelCompleteOrPause();
                AdsScript.ShowRightBanner();
                adbool = true;
            }

            // Advances the saved level once, and the <= 19 bound caps it at 20: 17 becomes 18,
            // while 20 is left unchanged.
            if (PlayerPrefs.GetInt("Level_Number") <= 19 && !winC)
            {
                PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") + 1);
                winC = true;
            }
            // With chk false, any later start of this coroutine returns at once; the near-zero
            // time scale all but halts scaled-time waits and physics until Start resets it.
            chk = false;
            Time.timeScale = 0.0001f;
        }




    }
    /// <summary>
    /// Level 8/18: the door opens at 3 s, the two criminals start walking at 3.5 s and at 5 s, cam1
    /// switches on at 8 s and cam2 at 15 s; this coroutine shows no completion UI itself.
    /// </summary>
    IEnumerator lvl8wait()
    {
        yield return new WaitForSeconds(2);
        bus_camera.SetActive(true);
        AudioListener.pause = true;
        bus_camera.GetComponent<Animator>().SetBool("camerarot", true);

        yield return new WaitForSeconds(1f);
       
        bus_door.SetBool("Door", true);
       
        yield return new WaitForSeconds(0.50f);
        lvl8criminal1.SetActive(true);
        lvl8criminal1.GetComponent<Animator>().SetBool("walk", true);
        yield return new WaitForSeconds(1.5f);
       
        lvl8criminal2.SetActive(true);
        lvl8criminal2.GetComponent<Animator>().SetBool("walk", true);
        yield return new WaitForSeconds(3f);
        cam1.SetActive(true);
        yield return new WaitForSeconds(7f);
        cam2.SetActive(true);
    }


}
