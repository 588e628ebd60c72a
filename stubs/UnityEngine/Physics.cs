// Stand-in for the Unity engine: the plainest 2D physics that lets a level be played. Dynamic
// bodies fall and move by their velocity and land on top of solid boxes; boxes that start or stop
// overlapping a trigger send the trigger messages. No rotation, friction, walls or layers.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic,
        Static
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public RigidbodyType2D bodyType { get; set; } = RigidbodyType2D.Dynamic;
        public float gravityScale { get; set; } = 1f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal virtual Vector2 HalfSize => new Vector2(0, 0);
        /// <summary>
        /// Center is always the transform position; Unity colliders also add an offset, which this
        /// stub lacks.
        /// </summary>
        internal Vector2 Center => transform.position;
        internal float Bottom => Center.y - HalfSize.y;
        internal float Top => Center.y + HalfSize.y;

        internal bool Overlaps(Collider2D other)
        {
            return System.Math.Abs(Center.x - other.Center.x) < HalfSize.x + other.HalfSize.x
                && System.Math.Abs(Center.y - other.Center.y) < HalfSize.y + other.HalfSize.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override Vector2 HalfSize => new Vector2(size.x * System.Math.Abs(transform.localScale.x) / 2, size.y * System.Math.Abs(transform.localScale.y) / 2);
    }

    public static class Physics2D
    {
        /// <summary>
        /// Read-only here, with Unity's default value; in Unity, Physics2D.gravity can also be set.
        /// </summary>
        public static Vector2 gravity { get; } = new Vector2(0, -9.81f);

        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Takes no layer mask or depth range, unlike Unity's overloads, so any enabled collider on
        /// an active object can be returned.
        /// </summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Colliders().Where(c =>
            {
                float dx = point.x - Mathf.Clamp(point.x, c.Center.x - c.HalfSize.x, c.Center.x + c.HalfSize.x);
                float dy = point.y - Mathf.Clamp(point.y, c.Bottom, c.Top);
                return dx * dx + dy * dy <= radius * radius;
            }).ToArray();
        }

        static List<Collider2D> Colliders()
        {
            return EngineHost.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
        }

        internal static void Simulate(float dt)
        {
            List<Collider2D> colliders = Colliders();
            foreach (Rigidbody2D body in colliders.Select(c => c.GetComponent<Rigidbody2D>()).Where(b => b != null && b.bodyType == RigidbodyType2D.Dynamic).Distinct())
            {
                body.velocity += gravity * (body.gravityScale * dt);
                Collider2D[] own = body.GetComponents<Collider2D>().Where(c => !c.isTrigger).ToArray();
                Dictionary<Collider2D, float> bottoms = own.ToDictionary(c => c, c => c.Bottom);
                body.transform.position += (Vector3)(body.velocity * dt);
                foreach (Collider2D mine in own)
                {
                    foreach (Collider2D solid in colliders.Where(c => !c.isTrigger && c.GetComponent<Rigidbody2D>() == null))
                    {
                        if (body.velocity.y <= 0 && bottoms[mine] >= solid.Top - 0.001f && mine.Overlaps(solid))
                        {
                            body.transform.position += new Vector3(0, solid.Top - mine.Bottom, 0);
                            body.velocity = new Vector2(body.velocity.x, 0);
                        }
                    }
                }
            }

            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in colliders.Where(c => c.GetComponent<Rigidbody2D>() != null))
            {
                foreach (Collider2D b in colliders.Where(c => c.gameObject != a.gameObject && (a.isTrigger || c.isTrigger) && a.Overlaps(c)))
                {
                    if (!now.Contains((b, a)))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach ((Collider2D a, Collider2D b) in now.Where(p => !touching.Contains(p) && !touching.Contains((p.Item2, p.Item1))).ToList())
            {
                EngineHost.SendTrigger("OnTriggerEnter2D", a, b);
            }
            foreach ((Collider2D a, Collider2D b) in touching.Where(p => !now.Contains(p) && !now.Contains((p.Item2, p.Item1)) && !p.Item1.gameObject.destroyed && !p.Item2.gameObject.destroyed).ToList())
            {
                EngineHost.SendTrigger("OnTriggerExit2D", a, b);
            }
            touching = now;
        }
    }
}
