// Stand-in for the Unity engine's physics (UnityEngine): box colliders, rigidbodies falling at a
// constant speed, solid boxes kept out of each other and contacts reported by message.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A box: the object's position plus and minus half its localScale.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;

        /// <summary>
        /// Whether a box of this size at center reaches into the other collider's box; boxes that
        /// only touch do not, unless they are within the margin.
        /// </summary>
        internal bool Overlaps(Vector3 center, Vector3 size, Collider other, float margin)
        {
            Vector3 d = center - other.transform.position;
            Vector3 reach = (size + other.transform.localScale) * 0.5f;
            return System.Math.Abs(d.x) < reach.x + margin && System.Math.Abs(d.y) < reach.y + margin
                && System.Math.Abs(d.z) < reach.z + margin;
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        internal Vector3 start;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Units a second that gravity moves a body down.
        /// </summary>
        const float fallSpeed = 2;

        /// <summary>
        /// Solid boxes closer than this are in contact; a move that was held back always leaves
        /// less than one step, and no step is longer.
        /// </summary>
        const float contactOffset = 0.05f;

        static readonly List<Collider[]> contacts = new List<Collider[]>();

        internal static void Reset()
        {
            contacts.Clear();
        }

        /// <summary>
        /// Remembers where each body starts the frame.
        /// </summary>
        internal static void Begin()
        {
            foreach (GameObject o in Engine.objects)
            {
                Rigidbody body = o.GetComponent<Rigidbody>();
                if (body != null)
                {
                    body.start = o.transform.position;
                }
            }
        }

        /// <summary>
        /// Moves every body with a collider by gravity, keeps a solid one out of solid colliders that
        /// it did not overlap at the start of the frame, axis by axis, then reports contacts.
        /// </summary>
        internal static void Step()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject o in Engine.objects)
            {
                if (o.collider != null)
                {
                    colliders.Add(o.collider);
                }
            }
            foreach (Collider c in colliders)
            {
                Rigidbody body = c.GetComponent<Rigidbody>();
                if (body == null)
                {
                    continue;
                }
                Vector3 target = c.transform.position;
                if (body.useGravity)
                {
                    target.y -= fallSpeed * Time.deltaTime;
                }
                if (c.isTrigger)
                {
                    c.transform.position = target;
                    continue;
                }
                Vector3 size = c.transform.localScale;
                List<Collider> blockers = new List<Collider>();
                foreach (Collider other in colliders)
                {
                    if (other != c && !other.isTrigger && !c.Overlaps(body.start, size, other, 0))
                    {
                        blockers.Add(other);
                    }
                }
                Vector3 p = body.start;
                for (int axis = 0; axis < 3; axis++)
                {
                    Vector3 q = p;
                    if (axis == 0) q.x = target.x;
                    if (axis == 1) q.y = target.y;
                    if (axis == 2) q.z = target.z;
                    if (!blockers.Exists(other => c.Overlaps(q, size, other, 0)))
                    {
                        p = q;
                    }
                }
                c.transform.position = p;
            }
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)
                    {
                        continue;
                    }
                    bool touching = !a.isTrigger && !b.isTrigger
                        && a.Overlaps(a.transform.position, a.transform.localScale, b, contactOffset);
                    int known = contacts.FindIndex(pair => pair[0] == a && pair[1] == b);
                    if (touching && known < 0)
                    {
                        contacts.Add(new[] { a, b });
                        Report("OnCollisionEnter", a, b);
                    }
                    else if (!touching && known >= 0)
                    {
                        contacts.RemoveAt(known);
                        Report("OnCollisionExit", a, b);
                    }
                }
            }
        }

        static void Report(string message, Collider a, Collider b)
        {
            a.gameObject.Send(message, new Collision { gameObject = b.gameObject });
            b.gameObject.Send(message, new Collision { gameObject = a.gameObject });
        }
    }
}
