// Stand-ins for the traffic system's AI and car wheel. The AI itself is not rebuilt: the host calls
// the delegates that a script hands it.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour
{
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);

    public delegate void GetCarSpeedDelegate(out float carSpeed);

    public OnUpdateAIDelegate OnUpdateAI;
    public GetCarSpeedDelegate UpdateCarSpeed;
}

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}
