// Stand-in for the Unity engine's scene objects (UnityEngine), written from the scripts' calls: it
// renders nothing, but keeps real scene state and runs the scripts' lifecycle. EngineHost is the
// host's part: it runs frames on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null and tests false, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }

        public static void Destroy(Object obj, float t = 0f) { EngineHost.destroys.Add((obj, Time.time + t)); }

        public static T Instantiate<T>(T original, Transform parent = null) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            // The copy keeps the source's name, where Unity appends (Clone).
            GameObject copy = source.Clone(parent);
            Object result = original is GameObject ? copy : copy.components[source.components.IndexOf(original as Component)];
            return (T)result;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            EngineHost.scene.Add(this);
            foreach (Type type in components.Where(t => t != typeof(RectTransform))) AddComponent(type);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            Component component = Attach((Component)Activator.CreateInstance(type));
            if (activeInHierarchy && component is MonoBehaviour script) script.Activate();
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // The object itself and its active children, as the engine does.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = components.OfType<T>().ToList();
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Propagate(!was);
        }

        // Awake and OnEnable, or OnDisable, down the active part of the hierarchy.
        void Propagate(bool on)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                if (on) script.Activate(); else script.Deactivate();
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.activeSelf) child.gameObject.Propagate(on);
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = false, components = new List<Component>() };
            foreach (Component component in components) copy.Attach(component.Copy());
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
            copy.SetActive(activeSelf);
            return copy;
        }

        /// <summary>
        /// Destroying here calls neither OnDisable nor OnDestroy on the object's scripts; Unity
        /// calls both.
        /// </summary>
        internal void Kill()
        {
            destroyed = true;
            EngineHost.scene.Remove(this);
            transform.SetParent(null);
            foreach (Component component in components) component.destroyed = true;
            foreach (Transform child in transform.children.ToList()) child.gameObject.Kill();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        List<(IEnumerator routine, int frame, float wake)> routines = new List<(IEnumerator, int, float)>();

        // Runs to the first yield at once; null resumes next frame, WaitForSeconds once scaled time has passed.
        public void StartCoroutine(IEnumerator routine)
        {
            // This starts the coroutine even on an inactive object, where Unity logs an error and
            // does not start it.
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add((routine, EngineHost.frame, Time.time + (wait == null ? 0 : wait.seconds)));
        }

        public void StopAllCoroutines() { routines.Clear(); }

        internal void RunCoroutines()
        {
            foreach (var r in routines.ToList())
                if (r.frame < EngineHost.frame && r.wake <= Time.time && routines.Remove(r)) StartCoroutine(r.routine);
        }

        internal void Activate()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (enabled) Call("OnEnable");
        }

        internal void Deactivate()
        {
            StopAllCoroutines();
            if (enabled) Call("OnDisable");
        }

        // Lifecycle methods may be private and declared in a base class.
        internal void Call(string method)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null); return; }
            }
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            copy.routines = new List<(IEnumerator, int, float)>();
            return copy;
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position is a plain world position, so moving a parent leaves its children where they
        /// are; in Unity, children move with their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value, Vector3.up); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public int childCount { get { return children.Count; } }
        public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

        public void SetParent(Transform newParent)
        {
            if ((object)parent != null) parent.children.Remove(this);
            parent = newParent;
            if ((object)newParent != null) newParent.children.Add(this);
        }

        internal override Component Copy()
        {
            Transform copy = (Transform)base.Copy();
            copy.children = new List<Transform>();
            copy.parent = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// These are plain fields that never change position, while in Unity anchoredPosition
        /// places the rect relative to its anchors and so moves it.
        /// </summary>
        public Vector2 anchoredPosition, sizeDelta;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // Perspective projection onto Screen.width x Screen.height; z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float focal = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
            return new Vector3(Screen.width / 2f + p.x * focal / p.z, Screen.height / 2f + p.y * focal / p.z, p.z);
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            EngineHost.assets.TryGetValue(path, out Object asset);
            return asset as T;
        }
    }

    /// <summary>
    /// The host's part: the scene, the assets and a frame loop on a simulated clock.
    /// </summary>
    public static class EngineHost
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();
        internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static int frame;

        /// <summary>Makes an object an asset for Resources.Load; a GameObject leaves the scene.</summary>
        public static void AddAsset(string path, Object asset)
        {
            if (asset is GameObject prefab) scene.Remove(prefab);
            assets[path] = asset;
        }

        /// <summary>Empties the scene and the assets and sets the clock back to zero.</summary>
        public static void Reset()
        {
            scene.Clear();
            destroys.Clear();
            assets.Clear();
            Time.time = Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
        }

        /// <summary>One frame: Start for new scripts, Update, due coroutines, LateUpdate, due destroys.</summary>
        public static void RunFrame(float seconds)
        {
            frame++;
            Time.realtimeSinceStartup += seconds;
            Time.time += seconds * Time.timeScale;
            List<MonoBehaviour> scripts = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour s in scripts)
                if (!s.started && s.isActiveAndEnabled) { s.started = true; s.Call("Start"); }
            foreach (MonoBehaviour s in scripts) if (s.isActiveAndEnabled) s.Call("Update");
            foreach (MonoBehaviour s in scripts) if (s.gameObject.activeInHierarchy) s.RunCoroutines();
            foreach (MonoBehaviour s in scripts) if (s.isActiveAndEnabled) s.Call("LateUpdate");
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject g) g.Kill();
                else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
        }
    }
}
