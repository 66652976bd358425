/*
 * Keeps the rcc canvas and rcccam hidden while this object's Animator plays. Once layer 0 is in
 * the "New State" state, it shows both, stops the Animator and deactivates this object, which ends
 * its Update.
 */
using UnityEngine;

public class ParkingAnim : MonoBehaviour {

    public Canvas rcc;
    public GameObject rcccam;
    // Use this for initialization
    void Start() {
        rcc.enabled = false;
        rcccam.SetActive(false);

    }

    // Update is called once per frame
    void Update() {
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State") && gameObject.GetComponent<Animator>().isActiveAndEnabled){
            rcc.enabled = true;
            gameObject.GetComponent<Animator>().enabled = false;
            rcccam.SetActive(true);
            gameObject.SetActive(false);
            
        }

    }

    public void MapBtn() {



    }
}
