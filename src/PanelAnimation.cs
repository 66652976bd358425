/*
 * Runs a two-stage UI fill: the Image on this object fills at Speed per second, then every Image
 * in panelObjects fills too. PlayScreen clears the static nonzero flag to replay it from empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelAnimation : MonoBehaviour {

    public GameObject[] panelObjects;
    bool Filled;
    public float Speed = 1;
    public static bool Unfill = false;
    public static PanelAnimation pan;
    public static bool nonzero;
    // Use this for initialization
    void Start() {
        pan = this;
    }
    public void valueset() {
        gameObject.GetComponent<Image>().fillAmount = 0;
        for (int i = 0; i < panelObjects.Length; i++) {
            panelObjects[i].GetComponent<Image>().fillAmount = 0;
        }
    }
    // Update is called once per frame
    void Update() {
        Fillimage();
        // Fillimage has already run this frame, so this reset throws away its step. Setting
        // nonzero back to true makes the reset happen only once.
        if(nonzero == false){
            gameObject.GetComponent<Image>().fillAmount = 0;
            for (int i = 0; i < panelObjects.Length; i++)
            {
                panelObjects[i].GetComponent<Image>().fillAmount = 0;
            }
            nonzero = true;
        }
    }

    void Fillimage() {
        if (Filled == false) {
            gameObject.GetComponent<Image>().fillAmount += Speed * Time.deltaTime;
            //
            //Fill one by one Panel_Object with our Speed
            // 
            if (gameObject.GetComponent<Image>().fillAmount == 1) {
                Filled = true;
            }
        }
        if (Filled == true) {
            for (int i = 0; i < panelObjects.Length; i++) {
                panelObjects[i].GetComponent<Image>().fillAmount += Speed * Time.deltaTime;
            }
        }
        // Image clamps fillAmount to 0..1, so the main image stays at exactly 1 and sets Filled
        // again every frame, which keeps the children filling.
        Filled = false;
    }
}
