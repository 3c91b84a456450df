// A stand-in for the Unity engine's Animator. It keeps its parameters; the clips (art, handed in
// by the host as a controller) say which events a trigger or parameter change starts, and those
// events are sent at their times as messages to the behaviours on the Animator's object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;

        public AnimationEvent(float time, string functionName) { this.time = time; this.functionName = functionName; }
    }

    public class AnimationClip : Object
    {
        public AnimationEvent[] events;

        public AnimationClip(string name, params AnimationEvent[] events) { this.name = name; this.events = events; }
    }

    // Answers which clip, if any, the change of a parameter starts (null for none).
    public delegate AnimationClip RuntimeAnimatorController(Animator animator, string parameter);

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly List<(AnimationClip clip, double start, int next, bool byTrigger)> playing = new List<(AnimationClip, double, int, bool)>();

        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }

        // The trigger given last (no trigger is ever cleared here, so the parameters hold them all).
        public string lastTrigger { get; private set; }

        public void SetFloat(string name, float value) { parameters[name] = value; }

        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            parameters[name] = value;
            if (value && !was) { Start(name); }
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
            Start(name);
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
            lastTrigger = name;
            Start(name, true);
        }

        // A clip that a trigger starts takes the animator out of the clips earlier triggers
        // started: their later events are never sent.
        void Start(string parameter, bool byTrigger = false)
        {
            AnimationClip clip = runtimeAnimatorController?.Invoke(this, parameter);
            if (clip == null || playing.Exists(p => p.clip.name == clip.name)) { return; }
            if (byTrigger) { playing.RemoveAll(p => p.byTrigger); }
            playing.Add((clip, PlayerLoop.Now, 0, byTrigger));
        }

        // Sends the events that have come due; a disabled Animator drops its events.
        internal void SendEvents()
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                playing.Clear();
                return;
            }
            for (int i = 0; i < playing.Count; i++)
            {
                (AnimationClip clip, double start, int next, bool byTrigger) = playing[i];
                while (next < clip.events.Length && start + clip.events[next].time <= Time.frameTime + 1e-6)
                {
                    string function = clip.events[next].functionName;
                    next++;
                    playing[i] = (clip, start, next, byTrigger);
                    foreach (Component c in gameObject.GetComponents())
                    {
                        if (c is MonoBehaviour mb && !gameObject.destroyed) { mb.SendMessageIfFound(function); }
                    }
                    if (!enabled) { playing.Clear(); return; }
                }
            }
            playing.RemoveAll(p => p.next >= p.clip.events.Length);
        }
    }
}
