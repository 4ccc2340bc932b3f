// Stand-in for Unity (not Unity's code): particles, sound, animation and 2D colliders. Nothing is
// drawn or heard; what played can be read back.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>Does nothing on an inactive object, as in Unity.</summary>
        public void Play() { if (gameObject.activeInHierarchy) isPlaying = true; }
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>A disabled or inactive source does not play, as in Unity.</summary>
        public void Play() { if (enabled && gameObject.activeInHierarchy) isPlaying = true; }
    }

    public class Animator : Behaviour
    {
        string state;
        double playedAt;

        /// <summary>host: the length of every state's clip, in seconds (there are no clips here).</summary>
        public float clipLength { get; set; }

        public void Play(string stateName) { state = stateName; playedAt = Time.now; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo(state, clipLength, clipLength > 0 ? (float)((Time.now - playedAt) / clipLength) : 0);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public float length { get; }
        public float normalizedTime { get; }
        internal AnimatorStateInfo(string state, float length, float normalizedTime) { this.state = state; this.length = length; this.normalizedTime = normalizedTime; }
        public bool IsName(string name) => state == name;
    }

    /// <summary>Trigger messages between overlapping colliders are sent by Host.Step.</summary>
    public class Collider2D : Behaviour
    {
        internal virtual Vector2 extent => default;

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < extent.x + other.extent.x && Math.Abs(a.y - b.y) * 2 < extent.y + other.extent.y;
        }
    }

    /// <summary>A rectangle of the given size, centred on the object's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; }
        internal override Vector2 extent => size;
    }
}
