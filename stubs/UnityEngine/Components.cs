// Stand-in for the Unity engine's built-in components (UnityEngine, UnityEngine.UI): they keep
// the state that scripts set; nothing is drawn or played. See README.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<(string state, float time, string message)> events = new List<(string, float, string)>();
        public string state = string.Empty;
        float stateTime;

        /// <summary>An animation clip's event, asset data the engine runs: after <paramref name="time"/>
        /// seconds in <paramref name="stateName"/>, the object gets <paramref name="message"/>.</summary>
        public void AddClipEvent(string stateName, float time, string message) { events.Add((stateName, time, message)); }

        public void Play(string stateName) { state = stateName; stateTime = 0; }
        /// <summary>
        /// Only stored: no state change follows, unlike an Animator Controller in Unity.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void StopPlayback() { }

        void Update()
        {
            float before = stateTime;
            stateTime += Time.deltaTime;
            foreach ((string s, float t, string m) in events.ToArray())
                if (s == state && before <= t && stateTime > t) gameObject.SendMessage(m);
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public int playCount;
        public void Play() { playCount++; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal virtual bool Overlaps(Collider2D other) { return false; }
        internal virtual bool Contains(Vector2 point) { return false; }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool Overlaps(Collider2D other)
        {
            CircleCollider2D c = other as CircleCollider2D;
            // Only circles overlap here, and the object's scale is not applied to the radius, as
            // Unity does.
            return c != null && Vector3.Distance(transform.position, c.transform.position) < radius + c.radius;
        }
        internal override bool Contains(Vector2 point) { return Vector3.Distance(transform.position, point) <= radius; }
    }

    public class Collision2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>The enabled colliders that contain the point (the stand-in's rays are points).</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Behaviour b in Engine.behaviours.ToArray())
                if (b is Collider2D c && c.Running && c.Contains(origin)) hits.Add(new RaycastHit2D { collider = c });
            return hits.ToArray();
        }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        /// <summary>
        /// Returns the point unchanged; Unity maps screen pixels through the camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A blank placeholder: nothing is drawn.</summary>
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(); }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }
    }

    public class TextAsset : Object
    {
        public byte[] bytes;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
        /// <summary>No font is laid out: a fixed width per character.</summary>
        public float preferredWidth { get { return text.Length * 20f; } }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>AcilisEkran only names this namespace.</summary>
    public class SceneManager { }
}

namespace UnityEngine.Networking
{
    /// <summary>GameCode only names this namespace.</summary>
    public class UnityWebRequest { }
}
