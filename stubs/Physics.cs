// Stand-in for Unity's 2D physics, kept plain: bodies are integrated each fixed step, and enabled
// box and capsule colliders on active objects overlap as boxes; a pair that starts overlapping, with
// at least one body among them, gets OnTriggerEnter2D (either is a trigger) or OnCollisionEnter2D on
// both sides. There is no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f, mass = 1f, angularVelocity;
        public bool isKinematic, freezeRotation;

        /// <summary>A force acting over one fixed step.</summary>
        public void AddForce(Vector2 force) => velocity = velocity + force * (Time.fixedDeltaTime / mass);
        public void AddTorque(float torque) => angularVelocity += torque * Time.fixedDeltaTime / mass;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);
    }

    public class BoxCollider2D : Collider2D { }

    public class CapsuleCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics2D
    {
        public static float gravity = -9.81f;
        static HashSet<(Collider2D, Collider2D, bool)> touching = new HashSet<(Collider2D, Collider2D, bool)>();

        static bool HasBody(Component c)
        {
            for (var t = c.transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<Rigidbody2D>() != null) return true;
            return false;
        }

        /// <summary>
        /// The box ignores the transform's rotation and any collider offset, while Unity's
        /// colliders turn with their object and can be offset.
        /// </summary>
        static (Vector3 min, Vector3 max) Box(Collider2D c)
        {
            var s = c.transform.lossyScale;
            var half = new Vector3(Math.Abs(c.size.x * s.x), Math.Abs(c.size.y * s.y), 0) / 2;
            return (c.transform.position - half, c.transform.position + half);
        }

        internal static void Step(float dt)
        {
            var live = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
            foreach (var rb in live.Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null))
            {
                // A kinematic body here still keeps what AddForce adds to its velocity and moves
                // by it, and only gravity is skipped, whereas Unity applies no forces to kinematic
                // bodies.
                if (!rb.isKinematic) rb.velocity = rb.velocity + new Vector2(0, gravity * rb.gravityScale * dt);
                rb.transform.position += (Vector3)(rb.velocity * dt);
                if (!rb.freezeRotation && rb.angularVelocity != 0)
                    rb.transform.rotation = Quaternion.Euler(0, 0, rb.angularVelocity * dt) * rb.transform.rotation;
            }
            var colliders = live.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled)
                .Select(c => (c, box: Box(c), body: HasBody(c))).ToList();
            var now = new HashSet<(Collider2D, Collider2D, bool)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, ab, abody) = colliders[i];
                    var (b, bb, bbody) = colliders[j];
                    if (a.gameObject == b.gameObject || !(abody || bbody)) continue;
                    if (ab.min.x > bb.max.x || bb.min.x > ab.max.x || ab.min.y > bb.max.y || bb.min.y > ab.max.y) continue;
                    var pair = (a, b, a.isTrigger || b.isTrigger);
                    now.Add(pair);
                    if (!touching.Contains(pair)) Enter(a, b, pair.Item3);
                }
            touching = now;
        }

        /// <summary>A pair that starts touching, or whose trigger setting changed while it touched.</summary>
        static void Enter(Collider2D a, Collider2D b, bool trigger)
        {
            // Only enter messages are sent; nothing like Unity's Stay or Exit messages follows
            // while a pair keeps touching or after it separates.
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var mb in self.gameObject.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToList())
                    if (trigger) Engine.Call(mb, "OnTriggerEnter2D", other);
                    else Engine.Call(mb, "OnCollisionEnter2D", new Collision2D { collider = other });
        }
    }
}
