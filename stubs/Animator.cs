// Stand-in for Unity's Animator: parameters and the current state, no animation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        string state = "";

        public void SetBool(string name, bool value)
        {
            if (value != GetBool(name))
            {
                Console.WriteLine(gameObject.name + ": " + name + (value ? " on" : " off"));
            }
            bools[name] = value;
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0;

        /// <summary>
        /// layerIndex is ignored here: one state serves every layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        // host: the animation reaching a state.
        public void Play(string stateName) => state = stateName;
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        public AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsName(string name) => state == name;
    }
}
