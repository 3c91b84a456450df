// A stand-in for the Unity engine's player loop, driven by the host (the example): it loads
// scenes through the host's builder and runs frames in Unity's order.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class Pending
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public long order;

            public Pending(MonoBehaviour target, string method, double due, long order)
            {
                this.target = target; this.method = method; this.due = due; this.order = order;
            }
        }

        internal static List<GameObject> gameObjects = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Pending> invokes = new List<Pending>();
        internal static long sequence;
        internal static bool inFixedStep;
        static bool building;
        static long fixedSteps;
        internal static string sceneToLoad;

        /// <summary>
        /// Every frame lasts exactly this long, so game time is independent of real time, unlike
        /// Unity's measured frame time; a rate of -1, meaning the platform default in Unity, gives
        /// 60 here.
        /// </summary>
        public static float FrameLength { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); } }

        internal static double Now { get { return inFixedStep ? Time.fixedTime : Time.frameTime; } }

        // The live objects, in the order they were made.
        public static IEnumerable<GameObject> GameObjects { get { return gameObjects.Where(g => !g.destroyed); } }

        // Forgets every object, time, key and setting, as a fresh start of the player.
        public static void Reset()
        {
            gameObjects.Clear();
            components.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            Input.Reset();
            Physics.Reset();
            Time.frameTime = Time.fixedTime = 0;
            fixedSteps = 0;
            sceneToLoad = null;
            Application.targetFrameRate = -1;
            Application.isQuitting = false;
        }

        // Builds the scene through the host's builder, then wakes every active behaviour in it.
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in GameObjects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList())
            {
                Object.Destroy(go);
            }
            ProcessDestroys();
            building = true;
            int first = gameObjects.Count;
            try { SceneManager.sceneBuilder(sceneName); }
            finally { building = false; }
            foreach (GameObject go in gameObjects.Skip(first).ToList()) { AwakeAll(go); }
            ProcessDestroys();
            // Loading takes time: the loaded scene's first frame has a physics step, as in Unity.
            Time.frameTime = Math.Max(Time.frameTime, (fixedSteps + 1) * (double)Time.fixedDeltaTime - FrameLength);
        }

        internal static void AwakeAll(GameObject go)
        {
            if (building || go.destroyed || !go.activeInHierarchy) { return; }
            foreach (Component c in go.components.ToList())
            {
                if (c is MonoBehaviour mb && !mb.awoken)
                {
                    mb.awoken = true;
                    // Only Awake is sent; Unity also calls OnEnable right after it, and later
                    // OnDisable and OnDestroy, which this loop never sends.
                    Send(mb, "Awake");
                }
            }
            foreach (Transform child in go.transform.Children().ToList()) { AwakeAll(child.gameObject); }
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (Component c in components.ToList())
            {
                if (c is MonoBehaviour mb && mb.enabled && !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy) { yield return mb; }
            }
        }

        static void StartPending()
        {
            foreach (MonoBehaviour mb in Running())
            {
                if (!mb.started)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
        }

        static void Call(string message)
        {
            foreach (MonoBehaviour mb in Running())
            {
                if (mb.started) { Send(mb, message); }
            }
        }

        // Runs game time forward by whole frames until the given seconds have passed.
        public static void Run(double seconds)
        {
            double end = Time.frameTime + seconds - 1e-9;
            while (Time.frameTime < end && !Application.isQuitting) { RunFrame(); }
        }

        // One frame: fixed steps (FixedUpdate, then physics), Update, due Invokes, animation
        // events, LateUpdate, then deferred destroys and scene loads.
        public static void RunFrame()
        {
            Time.frameTime += FrameLength;
            while ((fixedSteps + 1) * (double)Time.fixedDeltaTime <= Time.frameTime + 1e-9)
            {
                fixedSteps++;
                Time.fixedTime = fixedSteps * (double)Time.fixedDeltaTime;
                inFixedStep = true;
                try
                {
                    StartPending();
                    Call("FixedUpdate");
                    Physics.Step();
                }
                finally { inFixedStep = false; }
                Input.EndFixedStep();
            }
            StartPending();
            Call("Update");
            RunInvokes();
            foreach (Component c in components.ToList())
            {
                if (c is Animator a && !a.gameObject.destroyed) { a.SendEvents(); }
            }
            Call("LateUpdate");
            Input.EndUpdate();
            ProcessDestroys();
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                LoadScene(name);
            }
        }

        static void RunInvokes()
        {
            List<Pending> due = invokes.Where(p => p.due <= Time.frameTime + 1e-9).OrderBy(p => p.due).ThenBy(p => p.order).ToList();
            invokes.RemoveAll(p => p.due <= Time.frameTime + 1e-9);
            foreach (Pending p in due)
            {
                if (p.target.gameObject.destroyed) { continue; }
                if (!Send(p.target, p.method))
                {
                    Debug.Log("Trying to Invoke method: " + p.target.GetType().Name + "." + p.method + " couldn't be called.");
                }
            }
        }

        internal static void SendTrigger(GameObject go, Collider other)
        {
            foreach (Component c in go.components.ToList())
            {
                if (c is MonoBehaviour mb) { Send(mb, "OnTriggerEnter", other); }
            }
        }

        // Calls the method of that name if the behaviour has one; an exception in it is logged
        // and the loop goes on, as in Unity.
        internal static bool Send(MonoBehaviour mb, string method, object arg = null)
        {
            // The exception goes to standard error, not through Unity's Debug.LogException, so
            // tests reading Console.Out do not see it.
            try { return mb.SendMessageIfFound(method, arg); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " (" + mb.GetType().Name + "." + method + ")");
                Console.Error.WriteLine(e.StackTrace);
                return true;
            }
        }

        static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                List<Object> queue = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object obj in queue)
                {
                    if (obj is GameObject go) { DestroyTree(go); }
                    else if (obj is Component c)
                    {
                        c.gameObject.components.Remove(c);
                        components.Remove(c);
                    }
                }
            }
            gameObjects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.gameObject.destroyed);
            invokes.RemoveAll(p => p.target.gameObject.destroyed);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed) { return; }
            go.destroyed = true;
            go.transform.parent = null;
            foreach (Transform child in go.transform.Children().ToList()) { DestroyTree(child.gameObject); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's builder of a scene by name (a stand-in for the scene files).
        public static Action<string> sceneBuilder;

        // Loads at the end of the frame.
        public static void LoadScene(string sceneName) { PlayerLoop.sceneToLoad = sceneName; }
    }
}
