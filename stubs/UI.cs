// Stand-ins for Unity's UI Image, Text and Button.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        /// <summary>
        /// Starts false, unlike Unity, where a new Button is interactable.
        /// </summary>
        bool on;

        public bool interactable
        {
            get => on;
            set
            {
                if (value != on)
                {
                    Console.WriteLine(gameObject.name + (value ? " interactable" : " not interactable"));
                }
                on = value;
            }
        }
    }
}
