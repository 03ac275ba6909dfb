// Stand-in for the Unity engine's 2D physics (UnityEngine): bodies, box colliders, materials,
// raycasts, and one plain step with gravity, push-out from static colliders and collision messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        public bool freezeRotation;
    }

    public class PhysicsMaterial2D : Object
    {
        public float bounciness;
        public float friction;
    }

    /// <summary>
    /// A box of the given size, scaled by the transform's localScale and centred on its position.
    /// </summary>
    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Every Collider2D in this stub is an axis-aligned box of this size; in Unity a size
        /// belongs to BoxCollider2D, not to Collider2D.
        /// </summary>
        public Vector2 size = new Vector2(1f, 1f);
        public PhysicsMaterial2D sharedMaterial;

        internal Vector2 Center { get { return transform.position; } }

        /// <summary>
        /// The box ignores the transform's rotation, unlike Unity, where a box collider turns with
        /// its object.
        /// </summary>
        internal Vector2 Half
        {
            get { return new Vector2(Mathf.Abs(size.x * transform.localScale.x), Mathf.Abs(size.y * transform.localScale.y)) / 2f; }
        }

        internal Rigidbody2D Body { get { return gameObject.GetComponent<Rigidbody2D>(); } }
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);

        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset()
        {
            contacts.Clear();
        }

        static List<Collider2D> Colliders()
        {
            return Frame.Objects.Where(o => o.active).SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.enabled).ToList();
        }

        /// <summary>
        /// The nearest collider of a layer in layerMask that the segment from origin crosses.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector2 segment = direction / Vector2.Distance(direction, new Vector2(0f, 0f)) * distance;
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (Collider2D collider in Colliders())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0) continue;
                Vector2 min = collider.Center - collider.Half;
                Vector2 max = collider.Center + collider.Half;
                float enter = 0f;
                float leave = 1f;
                if (!Slab(origin.x, segment.x, min.x, max.x, ref enter, ref leave)) continue;
                if (!Slab(origin.y, segment.y, min.y, max.y, ref enter, ref leave)) continue;
                if (enter < nearest)
                {
                    nearest = enter;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        static bool Slab(float origin, float segment, float min, float max, ref float enter, ref float leave)
        {
            if (segment == 0f) return origin >= min && origin <= max;
            float t1 = (min - origin) / segment;
            float t2 = (max - origin) / segment;
            if (t1 > t2) (t1, t2) = (t2, t1);
            if (t1 > enter) enter = t1;
            if (t2 < leave) leave = t2;
            return enter <= leave;
        }

        static Vector2 Overlap(Collider2D a, Collider2D b)
        {
            return new Vector2(a.Half.x + b.Half.x - Mathf.Abs(a.Center.x - b.Center.x), a.Half.y + b.Half.y - Mathf.Abs(a.Center.y - b.Center.y));
        }

        internal static void Step()
        {
            List<Collider2D> colliders = Colliders();
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D body in colliders)
            {
                Rigidbody2D rb = body.Body;
                if (rb == null) continue;
                rb.velocity += gravity * rb.gravityScale * Time.deltaTime;
                body.transform.position += new Vector3(rb.velocity.x * Time.deltaTime, rb.velocity.y * Time.deltaTime);
                foreach (Collider2D wall in colliders)
                {
                    if (wall.Body != null) continue;
                    Vector2 overlap = Overlap(body, wall);
                    if (overlap.x <= 0f || overlap.y <= 0f) continue;
                    touching.Add((body, wall));
                    PushOut(body, wall, overlap, rb);
                }
            }
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    // Two bodies that overlap only get collision messages in this stub; unlike
                    // Unity, they are not pushed apart.
                    if (colliders[i].Body == null || colliders[j].Body == null) continue;
                    Vector2 overlap = Overlap(colliders[i], colliders[j]);
                    if (overlap.x > 0f && overlap.y > 0f) touching.Add((colliders[i], colliders[j]));
                }
            }
            HashSet<(Collider2D, Collider2D)> before = contacts;
            contacts = touching;
            // No OnCollisionExit2D is sent when a pair stops touching, unlike Unity.
            foreach ((Collider2D a, Collider2D b) in touching)
            {
                string message = before.Contains((a, b)) ? "OnCollisionStay2D" : "OnCollisionEnter2D";
                SendTo(a, b, message);
                SendTo(b, a, message);
            }
        }

        /// <summary>
        /// Moves the body out along the shallower axis; its speed into the wall is turned back,
        /// times the material's bounciness.
        /// </summary>
        static void PushOut(Collider2D body, Collider2D wall, Vector2 overlap, Rigidbody2D rb)
        {
            // Friction is not applied in this stub, unlike Unity.
            PhysicsMaterial2D material = body.sharedMaterial ?? wall.sharedMaterial;
            float bounciness = material == null ? 0f : material.bounciness;
            Vector3 position = body.transform.position;
            if (overlap.x < overlap.y)
            {
                float side = body.Center.x < wall.Center.x ? -1f : 1f;
                body.transform.position = new Vector3(position.x + side * overlap.x, position.y, position.z);
                if (rb.velocity.x * side < 0f) rb.velocity = new Vector2(-rb.velocity.x * bounciness, rb.velocity.y);
            }
            else
            {
                float side = body.Center.y < wall.Center.y ? -1f : 1f;
                body.transform.position = new Vector3(position.x, position.y + side * overlap.y, position.z);
                if (rb.velocity.y * side < 0f) rb.velocity = new Vector2(rb.velocity.x, -rb.velocity.y * bounciness);
            }
        }

        static void SendTo(Collider2D self, Collider2D other, string message)
        {
            foreach (MonoBehaviour behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Frame.Send(behaviour, message, new Collision2D { collider = other });
            }
        }
    }
}
