/*
 * Draws editor gizmo lines in Cgizmoz that join this object's descendants in hierarchy order, so a
 * path of child transforms can be seen.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{

    public Transform[] AllPaths;
    public Color Cgizmoz;

    void OnDrawGizmos()
    {
        Gizmos.color = Cgizmoz;
        //
        //Transform All Paths
        //
        AllPaths = transform.GetComponentsInChildren<Transform>();
        //
        //Draw Line
        //
        for (int i= 0; i < AllPaths.Length; i++)
        {
            // Index 0 is this object itself, so the first segment runs from entry 1 to entry 2.
            if (i > 1 && AllPaths[i] != transform)
            {
                int j = i - 1;
                Gizmos.DrawLine(AllPaths[j].position, AllPaths[i].position);
            }
        }
    }

}
