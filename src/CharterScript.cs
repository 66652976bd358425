using UnityEngine;

/// <summary>
/// On the walking characters; the scenes switch it on while a character walks and off when it stops.
/// </summary>
public class CharterScript : MonoBehaviour
{
}
