// A stand-in for the Unity engine: box colliders, the character controller, rigidbodies, rays and
// trigger contacts. Every collider is an axis-aligned box around its object's position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only VelocityChange exists here; Unity's ForceMode also has Force, Acceleration and Impulse.
    /// </summary>
    public enum ForceMode { VelocityChange }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            float m = direction.magnitude;
            this.direction = m > 0 ? direction / m : direction;
        }
    }

    /// <summary>
    /// Only the distance is filled in, while Unity's hit also carries the point, the normal and the
    /// collider struck.
    /// </summary>
    public struct RaycastHit
    {
        public float distance;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal virtual Vector3 Center { get { return Vector3.zero; } }
        internal virtual Vector3 Size { get { return Vector3.zero; } }

        internal Vector3 Min { get { return transform.position + Center - Size * 0.5f; } }
        internal Vector3 Max { get { return transform.position + Center + Size * 0.5f; } }

        internal bool Live { get { return enabled && !gameObject.destroyed && gameObject.activeInHierarchy; } }

        internal bool Holds(Vector3 p)
        {
            Vector3 a = Min, b = Max;
            return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z;
        }

        internal bool Overlaps(Collider other)
        {
            Vector3 a = Min, b = Max, c = other.Min, d = other.Max;
            return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z;
        }

        internal bool IsPartOf(Transform t)
        {
            for (Transform p = transform; p != null; p = p.parent)
            {
                if (p == t) { return true; }
            }
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Vector3 Center { get { return center; } }
        internal override Vector3 Size { get { return size; } }
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center;
        public bool isGrounded;

        internal override Vector3 Center { get { return center; } }
        /// <summary>
        /// Unlike Unity's capsule, the controller here is a box, twice the radius wide and deep and
        /// the height tall.
        /// </summary>
        internal override Vector3 Size { get { return new Vector3(radius * 2, height, radius * 2); } }

        // Moves by the motion; where the bottom would pass down through the top of a solid box
        // under its centre, it stops on that top and is grounded.
        public void Move(Vector3 motion)
        {
            if (!enabled) { return; }
            float bottom = Min.y;
            float newBottom = bottom + motion.y;
            Vector3 centre = transform.position + center + motion;
            float? floor = null;
            foreach (Collider c in Physics.Solids())
            {
                if (c == this || c.IsPartOf(transform)) { continue; }
                Vector3 min = c.Min, max = c.Max;
                if (centre.x < min.x || centre.x > max.x || centre.z < min.z || centre.z > max.z) { continue; }
                float top = max.y;
                if (top <= bottom + 0.001f && top >= newBottom && (floor == null || top > floor)) { floor = top; }
            }
            // isGrounded is a settable field here, while Unity's is read-only and set only by
            // Move.
            isGrounded = floor != null;
            if (floor != null) { motion.y = floor.Value - bottom; }
            transform.position = transform.position + motion;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.VelocityChange) { velocity = velocity + force; }
        }
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Solids()
        {
            foreach (Component c in PlayerLoop.components)
            {
                if (c is Collider col && !col.isTrigger && col.Live) { yield return col; }
            }
        }

        // The nearest solid collider along the ray, at distance 0 or more; a collider holding
        // the ray's origin is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider c in Solids())
            {
                if (c.Holds(ray.origin)) { continue; }
                float? d = Distance(ray, c.Min, c.Max);
                if (d != null && (!found || d < hitInfo.distance))
                {
                    hitInfo.distance = d.Value;
                    found = true;
                }
            }
            return found;
        }

        static float? Distance(Ray ray, Vector3 min, Vector3 max)
        {
            double near = 0, far = double.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z };
            float[] hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) { return null; }
                    continue;
                }
                double t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) { return null; }
            }
            return (float)near;
        }

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() { touching.Clear(); }

        // After a fixed step: moves the free bodies, then sends OnTriggerEnter to both objects of
        // every trigger and solid pair that began to overlap.
        internal static void Step()
        {
            foreach (Component c in PlayerLoop.components.ToArray())
            {
                if (c is Rigidbody rb && !rb.isKinematic && rb.gameObject.activeInHierarchy)
                {
                    // A free body moves by its velocity alone, with no gravity, drag or collision
                    // response, unlike Unity, where useGravity is on by default.
                    rb.transform.position = rb.transform.position + rb.velocity * Time.fixedDeltaTime;
                }
            }
            List<Collider> triggers = new List<Collider>(), solids = new List<Collider>(Solids());
            foreach (Component c in PlayerLoop.components)
            {
                if (c is Collider col && col.isTrigger && col.Live) { triggers.Add(col); }
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            foreach (Collider t in triggers)
            {
                foreach (Collider s in solids)
                {
                    // Neither object needs a Rigidbody here, though Unity sends trigger messages
                    // only when one of the pair has one; OnTriggerStay, OnTriggerExit and
                    // collision messages are never sent.
                    if (t.gameObject == s.gameObject || !t.Overlaps(s)) { continue; }
                    now.Add((t, s));
                    if (!touching.Contains((t, s))) { entered.Add((t, s)); }
                }
            }
            touching = now;
            foreach ((Collider t, Collider s) in entered)
            {
                PlayerLoop.SendTrigger(t.gameObject, s);
                PlayerLoop.SendTrigger(s.gameObject, t);
            }
        }
    }
}
