/*
 * Runs one level of the gameplay scene and its UI. Start reads PlayerPrefs: "sound" sets
 * AudioListener.pause, "Bus" picks the material for mat, gate1 and gate2, and "Level_Number" picks
 * the level object, Player's pose and the countdown through Levelselection. Update ticks the
 * countdown while Bus.timevalue is false. A timeout, a "crowd" trigger and TrafficCar or Enemy
 * collisions all lead to the fail panel with Time.timeScale at 0.0001. Public handlers pause,
 * resume, reload GamePlay or head back to MainMenu, passing the static isnextclick and onhomeclick
 * flags to PlayScreen there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayUI : MonoBehaviour {

    public GameObject Player;
    public GameObject soundon, soundoff;
    public GameObject settingpanel;
    public GameObject playpanel;
    public GameObject joystickpanel;
    public GameObject pausepanel;
    public GameObject levelcompletepanel;
    public GameObject levelfailpanel;
    public GameObject instructionpanel;
    public GameObject crashpanel,crashimg, timeimg;
    public GameObject[] levels;
    public GameObject tilt;
    public GameObject arrow, steering;
    public Text timing, instruction, time2;
    /// <summary>
    /// Seconds left in the level. Levelselection sets it and Update counts it down.
    /// </summary>
    private float timer;
    private int minutes, seconds;
    /// <summary>
    /// Static fields outlive the scene load, so PlayScreen.Start in MainMenu can read isnextclick
    /// and onhomeclick to pick its panel and then clear them.
    /// </summary>
    public static bool isnextclick = false;
    public static bool onhomeclick;
    public static bool IsSplashShow ;
    public Material a, b, c, d; // Material
    public Renderer mat, gate1, gate2; // Renderer

    int vol;
    int set;
    int number;
    private bool winC;
    /// <summary>
    /// Shared by the pause path and every fail path and never cleared here, so only the first of
    /// them in a scene makes the ad calls. A scene reload starts it false again.
    /// </summary>
    private bool adbool = false;
    // Use this for initialization
    void Start() {
        AdsScript.ShowRightSmallBanner();

        // GetInt returns 0 for a missing key, so with no saved value audio starts paused and vol
        // stays 0.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.pause = false;
            vol = 1;
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.pause = true;
        }

        // Pause and fail leave timeScale at 0.0001, and Onrestartbtn reloads without resetting it,
        // so the level starts at normal speed again here.
        Time.timeScale = 1;
        // Sets timer before the first Update counts it down.
        Levelselection();
        instructionpanel.SetActive(true);
        playpanel.SetActive(false);

        // PlayScreen.OnColorSelectButton stores its color index under "Bus", and a to d follow
        // that menu's order, so the previewed material carries into play. Values outside 0–3
        // assign nothing.
        if (PlayerPrefs.GetInt("Bus") == 0)
        {
            Debug.Log("texture 1");
            mat.material = a;
            gate1.material = a;
            gate2.material = a;
        }

        if (PlayerPrefs.GetInt("Bus") == 1)
        {
            Debug.Log("texture 2");
            mat.material = b;
            gate1.material = b;
            gate2.material = b;

        }

        if (PlayerPrefs.GetInt("Bus") == 2)
        {
            Debug.Log("texture 3");
            mat.material = c;
            gate1.material = c;
            gate2.material = c;
        }

        if (PlayerPrefs.GetInt("Bus") == 3)
        {
            Debug.Log("texture 4");
            mat.material = d;
            gate1.material = d;
            gate2.material = d;
        }


    }
      

    // Update is called once per frame
    void Update() {
        Debug.Log("chk sound " + PlayerPrefs.GetInt("sound"));
        Debug.Log(AudioListener.volume);
        // time2 takes the text before it changes, so it trails timing by one frame.
        if (Bus.timevalue == false)
        {
            time2.text = timing.text;
            timer = timer - Time.deltaTime;
            // The cast binds before the division: a timer of 65.4 gives 65, so minutes is 1 and
            // seconds is 5, shown as "01:05".
            minutes = (int)timer / 60;
            seconds = (int)timer % 60;
            timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
            // Once timer crosses zero, the 0.0001 timeScale makes deltaTime tiny, so timer lingers
            // in (-1, 0) and this block repeats every frame. adbool limits the ad calls to the
            // first frame.
            if (timer < 0 && timer > -1)
            {
                levelfailpanel.SetActive(true);
                AudioListener.pause = true;
                if (adbool == false)
                {
                    AdsScript.ShowAdOnLevelFail();
                    AdsScript.ShowRightBanner();
                    adbool = true;
                }
                // Scaling time to 0.0001 nearly stops movement and the countdown, while button
                // handlers still respond.
                Time.timeScale = 0.0001f;
            }
        }
        // A true flag skips the countdown for this frame, hides timeimg and is cleared, so
        // counting resumes next frame.
        if (Bus.timevalue == true)
        {
            timeimg.SetActive(false);
            Bus.timevalue = false;
        }
    }

    /// <summary>
    /// Swaps the instruction panel that Start opened for the play panel.
    /// </summary>
    public void OnPlaybutton()
    {

        instructionpanel.SetActive(false);
        playpanel.SetActive(true);



    }

    /// <summary>
    /// OnResume undoes the panel, the audio pause and the 0.0001 timeScale, and returns to the
    /// small banner. adbool stays set.
    /// </summary>
    public void OnPause() {
        pausepanel.SetActive(true);
        AudioListener.pause = true;
        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelCompleteOrPause();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        
        Time.timeScale = 0.0001f;

    }

    public void OnResume() {
        pausepanel.SetActive(false);
        AudioListener.pause = false;
        AdsScript.ShowRightSmallBanner();
        Time.timeScale = 1f;
    }

    public void OnRateUS() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }

    /// <summary>
    /// Reloads with Level_Number unchanged, so Levelselection rebuilds the same level.
    /// </summary>
    public void OnRestart() {

        Time.timeScale = 1f;
        AdsScript.ShowRightSmallBanner();
        Application.LoadLevel("GamePlay");
        AudioListener.pause = false;

    }
    /// <summary>
    /// Saves Level_Number minus one first, so the reloaded scene sets up the previous number: 5
    /// becomes 4, and 1 becomes 0, which no branch of Levelselection matches.
    /// </summary>
    public void Onrestartbtn() {

        PlayerPrefs.SetInt("Level_Number", PlayerPrefs.GetInt("Level_Number") - 1);
        Application.LoadLevel("GamePlay");
        AudioListener.pause = false;
        AdsScript.ShowRightSmallBanner();
    }

    /// <summary>
    /// The Loading scene's Wait loads MainMenu after three seconds. There PlayScreen.Start sees
    /// onhomeclick and shows its play panel.
    /// </summary>
    public void Onhome()
    {

        Time.timeScale = 1f;
        Application.LoadLevel("Loading");
        AudioListener.pause = false;
        onhomeclick = true;
    }

    /// <summary>
    /// PlayScreen.Start in MainMenu sees isnextclick and opens the level panel instead of the play
    /// panel.
    /// </summary>
    public void OnNextClick() //next on win panel
    {
        Time.timeScale = 1f;
        Application.LoadLevel("MainMenu");
        AudioListener.pause = false;
        isnextclick = true;
    }

    /// <summary>
    /// 1 selects accelerometer steering, 2 selects steering-wheel steering, and 3 turns both off.
    /// Other values change nothing.
    /// </summary>
    public void ChangeControl(int number)
    {
        //
        //Change control accelerometer or Steeringwheel
        //
        if (number == 1)
        {
            RCC_Settings.instance.useAccelerometerForSteering = true;
            RCC_Settings.instance.useSteeringWheelForSteering = false;

        }
        if (number == 2)
        {
            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = true;

        }
        if (number == 3)
        {
            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            number = 0;

        }
    }



    /// <summary>
    /// Making Player's Rigidbody kinematic takes it out of the physics simulation, so it stops
    /// where it is.
    /// </summary>
    private void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "crowd") {
            Player.GetComponent<Rigidbody>().isKinematic=true;
            levelfailpanel.SetActive(true);
            AudioListener.pause = true;
            if (adbool == false)
            {
                AdsScript.ShowAdOnLevelFail();
                AdsScript.ShowRightBanner();
                adbool = true;
            }
            Time.timeScale = 0.0001f;
        }
    }

    /// <summary>
    /// Start maps the pref to AudioListener.pause, and this sets AudioListener.volume; sound is
    /// heard only with pause false and volume above 0, so turning sound on also unpauses.
    /// Here the first press turns sound on, or off when Start found it on.
    /// </summary>
    public void Soundbutton()
    {
        vol++;
        if (vol == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
            PlayerPrefs.SetInt("sound", 1);
            AudioListener.volume = 1;
            AudioListener.pause = false;
        }
        if (vol == 2)
        {
            soundoff.SetActive(true);
            soundon.SetActive(false);
            PlayerPrefs.SetInt("sound", 0);
            AudioListener.volume = 0;
            vol = 0;
        }
    }

    private void OnCollisionEnter(Collision obj) {
        // The fail panel follows from the crash coroutine. Every TrafficCar hit starts another
        // one, and adbool keeps their ad calls to one.
        if (obj.gameObject.tag == "TrafficCar") {
            playpanel.SetActive(false);
            crashimg.SetActive(true);
            crashpanel.SetActive(true);
            StartCoroutine("crash");
        }
        // An Enemy hit fails the level at once, without the crash screen.
        if (obj.gameObject.tag == "Enemy") {
            levelfailpanel.SetActive(true);
            AudioListener.pause = true;
            if (adbool == false)
            {
                AdsScript.ShowAdOnLevelFail();
                AdsScript.ShowRightBanner();
                adbool = true;
            }
            Time.timeScale = 0.0001f;

        }
    }

    /// <summary>
    /// Alternates: press 1 shows the settings panel, press 2 hides it and wraps set to 0.
    /// </summary>
    public void Onsetting() {
        set++;
        if (set == 1) {
            settingpanel.SetActive(true);
        }
        if (set == 2) {
            settingpanel.SetActive(false);
            set = 0;
        }
    }


    IEnumerator crash() {
        // WaitForSeconds uses scaled time, so if a pause or fail has already set timeScale to
        // 0.0001, the 1.5 s wait lasts about 15000 real seconds.
        yield return new WaitForSeconds(1.5f);
        levelfailpanel.SetActive(true);
        AudioListener.pause = true;
        if (adbool == false)
        {
            AdsScript.ShowAdOnLevelFail();
            AdsScript.ShowRightBanner();
            adbool = true;
        }
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Each Level_Number n from 1 to 20 activates levels[n - 1], so levels needs 20 entries. It
    /// also sets Player's pose, a timer of 120, 150 or 180 seconds and AnimatedText.stringIndex.
    /// Any other number matches no branch: nothing is activated and timer stays 0, so the first
    /// countdown step takes it just below zero and the level fails.
    /// </summary>
    void Levelselection() {
        if (PlayerPrefs.GetInt("Level_Number") == 1) {
            levels[0].SetActive(true);
            Player.transform.position = new Vector3(208f, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 2) {
            levels[1].SetActive(true);
            Player.transform.position = new Vector3(185f, 1150, 1026f);
            // Euler angles wrap at 360, so 991 (720 + 271) faces the same way as 271, and 1079
            // (720 + 359) the same as 359.
            Player.transform.rotation = Quaternion.Euler(0, 991, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 3) {
            levels[2].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 4) {
            levels[3].SetActive(true);
            Player.transform.position = new Vector3(-55, 1150, 833);
            Player.transform.rotation = Quaternion.Euler(0, 1079, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 5) {
            levels[4].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 6) {
            levels[5].SetActive(true);
            Player.transform.position = new Vector3(179, 1150, 912);
            Player.transform.rotation = Quaternion.Euler(0, 989, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 7) {
            levels[6].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 150;
            AnimatedText.stringIndex = 2;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 8) {
            levels[7].SetActive(true);
            Player.transform.position = new Vector3(50, 1150, 878);
            Player.transform.rotation = Quaternion.Euler(0, 813, 0);
            timer = 180;
            AnimatedText.stringIndex = 3;
        }



        if (PlayerPrefs.GetInt("Level_Number") == 9) {
            levels[8].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 10) {
            levels[9].SetActive(true);
            Player.transform.position = new Vector3(-280, 1150, 952);
            Player.transform.rotation = Quaternion.Euler(0, 993, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }

        if (PlayerPrefs.GetInt("Level_Number") == 11)
        {
            levels[10].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }

        if (PlayerPrefs.GetInt("Level_Number") == 12)
        {
            levels[11].SetActive(true);
            Player.transform.position = new Vector3(185f, 1150, 1026f);
            Player.transform.rotation = Quaternion.Euler(0, 991, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 13)
        {
            levels[12].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 14)
        {
            levels[13].SetActive(true);
            Player.transform.position = new Vector3(-55, 1150, 833);
            Player.transform.rotation = Quaternion.Euler(0, 1079, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 15)
        {
            levels[14].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 16)
        {
            levels[15].SetActive(true);
            Player.transform.position = new Vector3(179, 1150, 912);
            Player.transform.rotation = Quaternion.Euler(0, 989, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 17)
        {
            levels[16].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 150;
            AnimatedText.stringIndex = 2;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 18)
        {
            levels[17].SetActive(true);
            Player.transform.position = new Vector3(50, 1150, 878);
            Player.transform.rotation = Quaternion.Euler(0, 813, 0);
            timer = 180;
            AnimatedText.stringIndex = 3;
        }



        if (PlayerPrefs.GetInt("Level_Number") == 19)
        {
            levels[18].SetActive(true);
            Player.transform.position = new Vector3(206, 1150, 836);
            Player.transform.rotation = Quaternion.Euler(0, 85f, 0);
            timer = 180f;
            AnimatedText.stringIndex = 0;
        }
        if (PlayerPrefs.GetInt("Level_Number") == 20)
        {
            levels[19].SetActive(true);
            Player.transform.position = new Vector3(-280, 1150, 952);
            Player.transform.rotation = Quaternion.Euler(0, 993, 0);
            timer = 120;
            AnimatedText.stringIndex = 1;
        }

    }

    IEnumerator timewait() {
        yield return new WaitForSeconds(1.5f);
        Time.timeScale = 0.0001f;
    }
}
