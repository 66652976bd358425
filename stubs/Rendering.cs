// Stand-ins for Unity's Canvas, Renderer, Material, Texture and Gizmos. Nothing is drawn: Gizmos
// prints each line, standing in for the editor's scene view.
using System;

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public static class Gizmos
    {
        public static Color color = new Color(1, 1, 1, 1);

        public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"line {from} to {to} in {color}");
    }
}
