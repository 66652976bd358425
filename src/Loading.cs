using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

    public Image loading;

    // Use this for initialization
    void Start() {
        // Blinks the image: after one second, then every second, its enabled flag flips.
        InvokeRepeating("img", 1f, 1f);
        StartCoroutine("Wait");
    }

    // After three seconds the loading screen hands on to the main menu.
    IEnumerator Wait() {
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("MainMenu");
    }

    // Update is called once per frame
    void Update() {
    }
    void img() {
        if (loading.enabled) {
            loading.enabled = false;
        } else {
            loading.enabled = true;
        }
    }
}
