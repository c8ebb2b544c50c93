/*
 * Plain stand-in for the Unity engine's player loop: the host runs one frame at a time. Each frame
 * starts the behaviours not yet started, then runs FixedUpdate, the 2D physics step, Update, the
 * repeating invokes that fall due and the frame's Destroys. Inactive objects and disabled
 * behaviours get no Start, Update or FixedUpdate. There is no collision detection and no renderer.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Invoke
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public float due;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();

        // The objects of the scene, in the order they were made.
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        // Empties the scene and sets the clock back to zero.
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            destroyed.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
        }

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in Running())
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            List<MonoBehaviour> started = Running().Where(b => b.started).ToList();
            foreach (MonoBehaviour behaviour in started)
            {
                if (Runs(behaviour))
                {
                    behaviour.Call("FixedUpdate");
                }
            }
            foreach (GameObject gameObject in objects.Where(o => o.activeInHierarchy).ToList())
            {
                gameObject.GetComponent<Rigidbody2D>()?.Step(deltaTime);
            }
            foreach (MonoBehaviour behaviour in started)
            {
                if (Runs(behaviour))
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Invoke invoke in invokes.Where(i => i.due <= Time.time).ToList())
            {
                if (invoke.behaviour.gameObject.activeInHierarchy && invokes.Contains(invoke))
                {
                    invoke.due += invoke.rate;
                    invoke.behaviour.Call(invoke.methodName);
                }
            }
            foreach (GameObject gameObject in objects.Where(o => destroyed.Contains(o) || Destroyed(o.transform.parent)).ToList())
            {
                objects.Remove(gameObject);
                invokes.RemoveAll(i => i.behaviour.gameObject == gameObject);
                gameObject.SendMessage("OnDestroy");
            }
            destroyed.Clear();
        }

        static List<MonoBehaviour> Running()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static bool Destroyed(Transform transform)
        {
            return transform != null && (destroyed.Contains(transform.gameObject) || Destroyed(transform.parent));
        }
    }
}
