using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

    public Image loading;

    // Use this for initialization
    void Start() {
        // Blinks the image: after one second, then every second, its enabled flag flips.
        InvokeRepeating("img", 1f, 1f);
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
