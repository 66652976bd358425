using UnityEngine;

public class PArkingStop : MonoBehaviour {
    /// <summary>
    /// Static, so every instance shares it; the last tag entered wins, "back" sets it true and
    /// "front" sets it false.
    /// </summary>
    public static bool backcollider = false;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerEnter(Collider col) {
        //
        //IF Colide "back" tag Then 2nd preference Bus Animaion Start
        //
        if (col.gameObject.tag == "back") {
            Debug.Log(backcollider);
            Debug.Log("hfjkasdflkja");
            backcollider = true;
        }
        //
        //IF Colide "front" tag Then 1st preference Bus Animaion Start
        //
        if (col.gameObject.tag == "front") {
            Debug.Log(backcollider);
            backcollider = false;
        }
    }
}
