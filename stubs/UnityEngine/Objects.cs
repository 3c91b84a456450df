// A stand-in for the Unity engine: objects, components, the transform hierarchy and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;

        public static void Destroy(Object obj) { PlayerLoop.destroyQueue.Add(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // This marks the root of whatever object is given, while Unity's DontDestroyOnLoad
            // only works for root objects and their components.
            go.transform.root.gameObject.keptOnLoad = true;
        }

        /// <summary>
        /// This gives only the name, while Unity's Object.ToString adds the type in brackets after
        /// it.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class Material : Object { public Material(string name) { this.name = name; } }

    public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

    public class GameObject : Object
    {
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool keptOnLoad;
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(typeof(Transform));
            PlayerLoop.gameObjects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public IReadOnlyList<Component> GetComponents() { return components; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && activeInHierarchy) { PlayerLoop.AwakeAll(this); }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) { return ReplaceTransform(type); }
            Component c = Attach(type);
            if (activeInHierarchy) { PlayerLoop.AwakeAll(this); }
            return c;
        }

        // A RectTransform takes the place of the plain Transform, keeping its place in the tree.
        Transform ReplaceTransform(Type type)
        {
            Transform old = transform;
            components.Remove(old);
            PlayerLoop.components.Remove(old);
            transform = (Transform)Attach(type);
            transform.parent = old.parent;
            old.parent = null;
            foreach (Transform child in old.Children().ToArray()) { child.parent = transform; }
            transform.localPosition = old.localPosition;
            transform.localRotation = old.localRotation;
            transform.localScale = old.localScale;
            return transform;
        }

        Component Attach(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            PlayerLoop.components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T t) { return t; }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IReadOnlyList<Transform> Children() { return children; }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        // An assigned rotation is normalised; a zero quaternion becomes the identity.
        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = Quaternion.Normalize(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRot.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        Vector3 lossyScale
        {
            get
            {
                Vector3 s = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set
            {
                Quaternion q = Quaternion.Normalize(value);
                localRotation = parentTransform == null ? q : Quaternion.Inverse(parentTransform.rotation) * q;
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            return position + rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
        }

        Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        // Degrees about the local axes, in Euler's order.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        // Along the local axes.
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude > 1e-6f) { rotation = Quaternion.LookRotation(d); }
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Both are plain fields here, so setting them moves and resizes nothing, unlike Unity,
        /// where they place the rect against its anchors.
        /// </summary>
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so setting it calls no OnEnable or OnDisable, as Unity would.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Calls the parameterless method of that name on this very component after the delay.
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending(this, methodName, PlayerLoop.Now + time, PlayerLoop.sequence++));
        }

        // Whether a call of that name is still waiting on this very component.
        public bool IsInvoking(string methodName)
        {
            return PlayerLoop.invokes.Exists(p => p.target == this && p.method == methodName);
        }

        // Calls the method of that name, public or private, taking no argument or the one given,
        // if this behaviour has one; returns whether it did.
        internal bool SendMessageIfFound(string methodName, object arg = null)
        {
            MethodInfo m = Find(GetType(), methodName, arg == null ? Type.EmptyTypes : new[] { arg.GetType() });
            if (m == null) { return false; }
            try { m.Invoke(this, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        static MethodInfo Find(Type type, string methodName, Type[] args)
        {
            if (methods.TryGetValue((type, methodName, args.Length), out MethodInfo found)) { return found; }
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args, null);
            }
            methods[(type, methodName, args.Length)] = found;
            return found;
        }
    }

    public class Renderer : Component
    {
        public Material[] materials = new Material[1];

        public Material material
        {
            get { return materials.Length > 0 ? materials[0] : null; }
            set { if (materials.Length == 0) { materials = new Material[1]; } materials[0] = value; }
        }
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        public float fieldOfView = 60;

        // The scene's first Camera.
        public static Camera main
        {
            get
            {
                // This takes the first Camera found, enabled or not and of any tag, while Unity's
                // Camera.main wants an enabled camera tagged MainCamera.
                foreach (Component c in PlayerLoop.components)
                {
                    if (c is Camera cam && !cam.gameObject.destroyed) { return cam; }
                }
                return null;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        float level = 1;

        // Kept within 0 to 1, as Unity does.
        public float volume
        {
            get { return level; }
            set { level = Mathf.Clamp01(value); }
        }

        public bool isPlaying;
        public AudioClip lastClip;

        /// <summary>
        /// isPlaying is set here and never cleared, whereas Unity turns it off when the clip ends
        /// or Stop is called.
        /// </summary>
        public void Play() { isPlaying = true; }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            // volumeScale is ignored, and the clip is only recorded, not heard.
            lastClip = clip;
            isPlaying = true;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        /// <summary>
        /// withChildren is ignored, and isPlaying never goes back to false.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static bool isQuitting;

        /// <summary>
        /// This only sets a flag, so the program keeps running, unlike a Unity player, which shuts
        /// down.
        /// </summary>
        public static void Quit() { isQuitting = true; }
    }
}
