// Stand-in for Unity's MonoBehaviour and WaitForSeconds: scripts whose messages are called by name,
// with coroutines and repeated calls that the frame loop (Engine) plays on.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        // Runs the named method at once up to its first yield; the frame loop resumes it later.
        public void StartCoroutine(string methodName) => Engine.Run(this, (IEnumerator)Call(methodName, null));

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Run(this, Repeat(methodName, time, repeatRate));

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Call(methodName, null);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        // A message: the named method, public or not, with the value where it takes one.
        internal object Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return null;
            }
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
