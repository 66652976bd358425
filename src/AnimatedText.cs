using UnityEngine;

public class AnimatedText : MonoBehaviour
{
    /// <summary>
    /// Which instruction the level shows; PlayUI's level set-up sets it, 0 to 3.
    /// </summary>
    public static int stringIndex;
}
