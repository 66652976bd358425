using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayScreen : MonoBehaviour {

    //
    //Create Panals
    //
    public GameObject playpanel, levelpanel, loadingpanel, quitpanel;
    public GameObject soundon,soundoff;
    public GameObject object1, object2;
    public GameObject bus;
    public Canvas playcanves,buscanves;
    public Material a, b, c, d,busmat; // Material
    public Button next, previous;
    public Renderer mat, gate1, gate2; // renderer
    public Button[] lvlbtn; //level button implement
    private bool adbool = false;
    // Use this for initialization

    //
    //For Sound 
    //
    int vol;
    int tex;  // for Material/RendererMaterial/MaterialOn Renderer

    void Start() {
        //
        ///PLAYERPREF's is a class which stores and accesses player preferences between game sessions.
        ///It can store string, float and integer values into the user's platform registry. PlayerPrefs are stored permanently, even if the game is closed.
        //


        //
        //Sound
        //
        if (AudioListener.volume == 0)
        {
            // The sound pref follows the listener volume only when it is exactly 0 or 1; other
            // values leave the pref unchanged.
            PlayerPrefs.SetInt("sound", 0);
            vol = 1;
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else if (AudioListener.volume == 1)
        {
            PlayerPrefs.SetInt("sound", 1);
        }

        //
        ///print==Debug.log Debugs a value to the Unity Console
        //

        print("level" + PlayerPrefs.GetInt("Level_Number"));
        print("lock" + PlayerPrefs.GetInt("Lock"));

        //
        //Lock Level
        //

        if (PlayerPrefs.GetInt("Lock") < PlayerPrefs.GetInt("Level_Number"))
        {
            //
            //Unlock level by given level number
            //
            PlayerPrefs.SetInt("Lock", PlayerPrefs.GetInt("Level_Number"));
            Debug.Log("new lvl nmbr  " + PlayerPrefs.GetInt("Level_Number"));
        }
        // Lock is only raised here, up to Level_Number. Lock - 1 buttons are enabled, e.g. Lock 5
        // enables lvlbtn[0] to lvlbtn[3], and Lock 0 or 1 enables none. lvlbtn needs at least Lock
        // - 1 entries.
        for (int i = 0; i < PlayerPrefs.GetInt("Lock") - 1; i++)
        {
            //
            //Unlock Level 
            //
            lvlbtn[i].interactable = true;

        }

        //
        //Timer Per Seconds 	public static float timeScale{get;set;}
        //Scales down time while paused, can also be used for slow motion effects. 1 = Normal, 0.5 = half speed etc.
        //
        Time.timeScale = 1;

        //
        //Next on next button click to panel 1st
        //
        if (PlayUI.isnextclick == true)
        {
            // The win panel's Next in PlayUI sets this flag. The menu then opens straight on level
            // selection, and the flag is cleared so it acts once.
            levelpanel.SetActive(true);
            playpanel.SetActive(false);
            PlayUI.isnextclick = false;
        }

        //
        //HomeButton on home button click to panel 1st
        //
        if (PlayUI.onhomeclick == true) 
        {
            levelpanel.SetActive(false);
            playpanel.SetActive(true);
            PlayUI.onhomeclick = false;
        }
        // From level 11 on, object2 is shown on entry, as OnLevelNextclick does.
        if (PlayerPrefs.GetInt("Level_Number") >=11) 
        {
            object2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update() {


        //
        //sound
        //
        Debug.Log("chk sound "+ PlayerPrefs.GetInt("sound"));
        Debug.Log(AudioListener.volume);
    }

    public void Soundbutton()
    {
        // vol starts at 0 on every scene load, or at 1 when Start finds the listener muted, so a
        // press mutes or unmutes; unmuting restarts the cycle.
        vol++;
        if (vol == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("sound", 0);
        }
        if (vol == 2)
        {
            soundoff.SetActive(true);
            soundon.SetActive(false);
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("sound", 1);
            vol = 0;
        }
    }

    public void OnPlay() {
        // Clearing nonzero makes PanelAnimation reset its fills next frame so the panel animates
        // in again.
        PanelAnimation.nonzero = false;
        playcanves.enabled = false;
        buscanves.enabled = true;
        AdsScript.ShowRightSmallBanner();

    }

    public void OnColorBackButton() {
        buscanves.enabled = false;
        playcanves.enabled = true;
        levelpanel.SetActive(false);
        playpanel.SetActive(true);
        AdsScript.ShowRightBanner();
    }

    public void OnColorSelectButton() {
        buscanves.enabled = false;
        playcanves.enabled = true;
        playpanel.SetActive(false);
        levelpanel.SetActive(true);
        // PlayUI.Start paints the bus and gates with a, b, c or d for Bus 0 to 3.
        PlayerPrefs.SetInt("Bus",tex);
        AdsScript.ShowRightBanner();
    }

    public void OnLevelBackButton() {
        PanelAnimation.nonzero = false;
        buscanves.enabled = true;
        playcanves.enabled = false;
        AdsScript.ShowRightSmallBanner();

    }

    public void OnRateUS() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }

    public void OnMoerButton() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void OnQuitButton() {
        playpanel.SetActive(false);
        quitpanel.SetActive(true);
    }

    public void OnYesButton() {
        Application.Quit();
    }

    public void OnNoButton() {
        PanelAnimation.nonzero = false;
        quitpanel.SetActive(false);
        playpanel.SetActive(true);
    }

    public void OnLevelNextclick() {
        object2.SetActive(true);
        object1.SetActive(false);
    }

    public void OnlevelBackclick() {
        object1.SetActive(true);
        object2.SetActive(false);
    }

    /// <summary>
    /// a is the level number; PlayUI.Levelselection reads it to set up the level.
    /// </summary>
    public void OnLevelSelection(int a) {
        PlayerPrefs.SetInt("Level_Number", a);
        levelpanel.SetActive(false);
        loadingpanel.SetActive(true);
        StartCoroutine("Wait");
    }
    /// <summary>
    /// Shows the loading panel for three seconds, then at most one interstitial per scene load,
    /// then loads GamePlay.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        if (adbool == false)
        {
            AdsScript.AdmobInter();
            adbool = true;

        }
        Application.LoadLevel("GamePlay");
    }
    public void OnNextColorButton() {
        //
        //Material
        //

        if (tex < 4) {
            tex++;
        }
        // Pressing Next steps tex from 0 to 1, 2 and 3, showing b, c and d; reaching 4 shows a and
        // wraps tex to 0. At 4, as Back leaves it, Next shows a and wraps to 0 without stepping.
        if (tex == 0)
        {
            mat.material = a;
            gate1.material = a;
            gate2.material = a;
        }
        else if (tex == 1)
        {
            mat.material = b;
            gate1.material = b;
            gate2.material = b;
        }
        else if (tex == 2)
        {
            mat.material = c;
            gate1.material = c;
            gate2.material = c;
        }
        else if (tex == 3)
        {
            mat.material = d;
            gate1.material = d;
            gate2.material = d;
        }
        else if (tex == 4)
        {
            mat.material = a;
            gate1.material = a;
            gate2.material = a;
            tex = 0;
        }
            print("abc " + tex);
    }

    public void OnBackColorButton() {
        if (tex > 0)
        {
            tex--;
        }

        // Pressing Back steps tex down, showing d, c and b; at 0 it shows a and sets tex to 4, so
        // the next Back shows d.
        if (tex == 3)
        {
            mat.material = d;
            gate1.material = d;
            gate2.material = d;
        }
        else if (tex == 2)
        {
            mat.material = c;
            gate1.material = c;
            gate2.material = c;
        }
        else if (tex == 1)
        {
            mat.material = b;
            gate1.material = b;
            gate2.material = b;
        }
        else if (tex == 0)
        {
            mat.material = a;
            gate1.material = a;
            gate2.material = a;
            tex = 4;
        }
    }


}
