// Stand-ins for Unity's Component, Behaviour and Transform: the parts a GameObject holds.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // The object itself first, then its children in order, each with its own children.
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = gameObject.components.OfType<T>().ToList();
            foreach (var child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        // host: hangs this object under another, as the scene's hierarchy does.
        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        // The old overload: angle in radians, about a world axis.
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
    }
}
