// Stand-in for the Unity engine's object model (UnityEngine): objects, game objects, components,
// transforms, behaviours, and the frame that calls the scripts. The host drives it through Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Common;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// The first component of type T on an active game object, in the order they were made.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in Frame.Objects)
            {
                if (!gameObject.active) continue;
                foreach (Component component in gameObject.components)
                {
                    if (component is T found) return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        Vector3 localPosition;

        /// <summary>
        /// A child follows its parent's position; set the parent before the position.
        /// </summary>
        public Transform parent;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Rotate(float x, float y, float z)
        {
            eulerAngles = new Vector3((eulerAngles.x + x) % 360f, (eulerAngles.y + y) % 360f, (eulerAngles.z + z) % 360f);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public int layer;
        public string tag = "Untagged";
        /// <summary>
        /// An inactive object gets no calls, is not found and does not collide.
        /// </summary>
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Frame.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component[] GetComponents()
        {
            return components.ToArray();
        }

        public static GameObject Find(string name)
        {
            return Frame.Objects.FirstOrDefault(o => o.active && o.name == name);
        }
    }

    /// <summary>
    /// The engine's frame, run by the host: Start, FixedUpdate, the physics step, Update, then the
    /// keys move on.
    /// </summary>
    public static class Frame
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            Objects.Clear();
            Physics2D.Reset();
            Input.Reset();
            Time.time = 0f;
            GUIUtility.systemCopyBuffer = "";
            AppStateEventNotifier.Reset();
        }

        public static void Step()
        {
            Input.BeginFrame();
            Run("Start");
            Run("FixedUpdate");
            Physics2D.Step();
            Run("Update");
            Input.EndFrame();
            Time.time += Time.deltaTime;
        }

        static void Run(string method)
        {
            foreach (MonoBehaviour behaviour in Objects.ToList().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.gameObject.active || !behaviour.enabled) continue;
                if (method == "Start")
                {
                    if (behaviour.started) continue;
                    behaviour.started = true;
                }
                else if (!behaviour.started) continue;
                Send(behaviour, method);
            }
        }

        /// <summary>
        /// Calls a message by name, public or private, as the engine does; an exception is printed
        /// and the frame goes on.
        /// </summary>
        internal static void Send(Component target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, method)] = info;
            }
            if (info == null || info.GetParameters().Length != args.Length) return;
            try
            {
                info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(type.Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
