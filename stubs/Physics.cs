// Stand-ins for Unity's Collider, BoxCollider, Collision and Rigidbody. No physics runs: the host
// delivers trigger and collision messages.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public enum RigidbodyConstraints
    {
        FreezeRotation = 112
    }
}
