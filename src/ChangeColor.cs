/*
 * Turns this object's material green when a "Player"-tagged collider enters its trigger.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour
{

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            gameObject.GetComponent<Renderer>().material.color = Color.green;
        }
    }
}
