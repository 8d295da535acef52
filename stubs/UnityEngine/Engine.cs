// Stand-in for the Unity engine, which is not rebuilt here: the scene's objects and components, the
// clock, invokes, coroutines, messages and the frame loop, with only the members that the game's
// scripts, the example and the tests call. The scene is static: one at a time.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Adds the component and calls its Awake at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        /// <summary>Calls the named method, public or not, on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            object[] args = value == null ? [] : [value];
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Engine.Call(behaviour, methodName, args);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

        /// <summary>Calls at game time, also while inactive; a negative repeatRate calls once.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, at = Time.time + time, every = repeatRate });

        public void CancelInvoke(string methodName) => Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);

        /// <summary>Runs the routine up to its first yield now, then on from frame to frame.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Timer { owner = this, routine = routine });
    }

    public class WaitForSeconds(float seconds)
    {
        internal readonly float seconds = seconds;
    }

    /// <summary>The host's part, which Unity plays: a new scene and one frame at a time.</summary>
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float at, every;
        }

        internal static readonly List<GameObject> objects = new();
        internal static readonly List<Timer> timers = new();

        /// <summary>Empties the scene, the clock and the input; PlayerPrefs stay, as on a device.</summary>
        public static void NewScene()
        {
            objects.Clear();
            timers.Clear();
            Time.time = 0;
            Input.heldKeys.Clear();
            Input.heldMouseButtons.Clear();
            Input.axes.Clear();
        }

        /// <summary>
        /// Advances the clock, then calls Start once before a behaviour's first Update, Update, the
        /// due coroutines and invokes, OnAnimatorIK where the Animator is enabled, and LateUpdate.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.time += seconds;
            foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            Live().ForEach(behaviour => Call(behaviour, "Update"));
            foreach (Timer routine in timers.Where(t => t.routine != null && t.at <= Time.time).ToList())
            {
                if (timers.Remove(routine)) Resume(routine);
            }
            for (Timer due; (due = timers.Where(t => t.routine == null && t.at <= Time.time).MinBy(t => t.at)) != null;)
            {
                if (due.every < 0) timers.Remove(due); else due.at += due.every;
                Call(due.owner, due.method);
            }
            Live().Where(b => b.GetComponent<Animator>() is { enabled: true }).ToList().ForEach(behaviour => Call(behaviour, "OnAnimatorIK"));
            Live().ForEach(behaviour => Call(behaviour, "LateUpdate"));
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToList();

        internal static void Resume(Timer routine)
        {
            if (routine.routine.MoveNext())
            {
                routine.at = Time.time + (routine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
                timers.Add(routine);
            }
        }

        internal static bool Call(object target, string methodName, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return method != null;
        }

        /// <summary>Ends the object's invokes and coroutines; a GameObject goes with its components and children.</summary>
        internal static void Destroy(Object obj)
        {
            obj.destroyed = true;
            timers.RemoveAll(t => t.owner == obj);
            if (obj is Component component) component.gameObject.components.Remove(component);
            if (obj is not GameObject gameObject) return;
            objects.Remove(gameObject);
            gameObject.components.ToList().ForEach(Destroy);
            gameObject.transform.children.ToList().ForEach(child => Destroy(child.gameObject));
        }
    }
}
