/*
 * Plain stand-in for the Unity engine: objects, game objects and their components, with only the
 * members the game's scripts call and the host (example, tests) needs to build a scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Clones a game object with all its components and their field values; the clone is
        // active and its behaviours' Start is still to come, as after the engine's Instantiate.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.layer = source.layer;
            clone.components.Clear();
            foreach (Component component in source.components)
            {
                // Copy clones every field shallowly, private and non-serialized ones included, so
                // a clone shares any list or object a field refers to with its original; the
                // engine's Instantiate copies only serialized fields, and clones the children too.
                Component copy = component.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
                if (copy is Transform transform)
                {
                    clone.transform = transform;
                }
            }
            clone.transform.parent = null;
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            return clone as T;
        }

        // The object goes at the end of the frame, as in the engine.
        public static void Destroy(Object obj)
        {
            // Only a game object can be destroyed here; the engine also takes a component and
            // removes just that one.
            EngineLoop.destroyed.Add((GameObject)obj);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineLoop.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; the engine also sends OnEnable or OnDisable to the object's
            // scripts.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here, where the engine calls them at once on an active
            // object.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // Calls the named method, private ones too, on each script of an active object.
        public void SendMessage(string methodName)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName);
            }
        }

        // Finds an active object by name.
        public static GameObject Find(string name)
        {
            return EngineLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invoke { behaviour = this, methodName = methodName, due = Time.time + time, rate = repeatRate });
        }

        public bool IsInvoking(string methodName)
        {
            return EngineLoop.invokes.Exists(i => i.behaviour == this && i.methodName == methodName);
        }

        public void CancelInvoke()
        {
            EngineLoop.invokes.RemoveAll(i => i.behaviour == this);
        }

        internal void Call(string methodName)
        {
            (Type, string) key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                methods[key] = method;
            }
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    // Positions are world positions; the parent only passes on whether the object is active.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;
        public Transform parent { get; internal set; }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }
}
