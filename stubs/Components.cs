// Stand-in for the Unity engine's components: they only hold the state that the scripts set, to be
// read back. Nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The trigger names set, in order.</summary>
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool playing;
        /// <summary>The clips given to PlayOneShot, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public bool isPlaying { get { return playing && enabled; } }

        public void Play() { playing = true; }

        public void Stop() { playing = false; }

        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Canvas : Behaviour { }

    public class Material : Object { }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public enum RigidbodyConstraints { None, FreezeAll }

    /// <summary>No motion is simulated: velocity is what the scripts set.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public float mass = 1, drag;
        public RigidbodyConstraints constraints;
    }

    public enum RigidbodyConstraints2D { None, FreezeAll }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyConstraints2D constraints;
    }

    /// <summary>The shape is the box of the transform's world position and scale (rotation left out).</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position, size = (transform.lossyScale + other.transform.lossyScale) * 0.5f;
            return Math.Abs(d.x) < size.x && Math.Abs(d.y) < size.y && Math.Abs(d.z) < size.z;
        }
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class CapsuleCollider : Collider { }

    public enum QueryTriggerInteraction { Ignore }

    public static class Physics
    {
        /// <summary>
        /// True when the ray meets a collider's box within maxDistance. Every object is on layer 0;
        /// triggers are left out, as Ignore (the only mode the scripts use) asks.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            if ((layerMask & 1) == 0) return false;
            float length = Vector3.Distance(direction, Vector3.zero);
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x / length, direction.y / length, direction.z / length };
            foreach (Collider c in EngineHost.Colliders().Where(c => !c.isTrigger))
            {
                Vector3 p = c.transform.position, half = c.transform.lossyScale * 0.5f;
                float[] low = { p.x - half.x, p.y - half.y, p.z - half.z }, high = { p.x + half.x, p.y + half.y, p.z + half.z };
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3; i++)
                {
                    if (d[i] == 0)
                    {
                        if (o[i] < low[i] || o[i] > high[i]) far = -1;
                        continue;
                    }
                    float t1 = (low[i] - o[i]) / d[i], t2 = (high[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far) return true;
            }
            return false;
        }
    }
}
