// Host: the stand-in engine's frame loop. It holds the playing scene's objects and their coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wait;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();

        // Ends the playing scene: its objects get no more messages and its coroutines stop.
        public static void Clear()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            routine.wait = routine.body.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }

        static bool Live(MonoBehaviour script) => objects.Contains(script.gameObject);

        static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        // One frame of the given seconds: Start where it is due, Update and FixedUpdate, then the
        // coroutines that were running when the frame began, counted in scaled time.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var due = routines.ToArray();
            foreach (var script in Scripts())
            {
                if (!script.started && Live(script))
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
            foreach (var script in Scripts())
            {
                if (Live(script))
                {
                    script.Call("Update", null);
                    script.Call("FixedUpdate", null);
                }
            }
            foreach (var routine in due)
            {
                if (Live(routine.owner) && (routine.wait -= Time.deltaTime) <= 1e-6 && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
        }
    }
}
