// Stand-in for the Unity engine's built-in components and assets (a host program, not rebuilt here):
// camera, audio, animator, physics bodies, particles, materials and textures, and immediate-mode GUI.
// Nothing is rendered, played or simulated; each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

        /// <summary>A screen point in pixels, z the distance ahead of the camera, to the world.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = Screen.width / Screen.height;
            var view = new Vector3((point.x / Screen.width * 2 - 1) * point.z * tan * aspect, (point.y / Screen.height * 2 - 1) * point.z * tan, point.z);
            return transform.position + transform.rotation * view;
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = Screen.width / Screen.height;
            var turn = transform.rotation;
            var view = new Quaternion(-turn.x, -turn.y, -turn.z, turn.w) * (point - transform.position);
            return new Vector3((view.x / (view.z * tan * aspect) + 1) / 2 * Screen.width, (view.y / (view.z * tan) + 1) / 2 * Screen.height, view.z);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => isPlaying = true;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1;
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Setting velocity never moves the transform; in Unity the physics step moves the body by
        /// it.
        /// </summary>
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
    }

    /// <summary>Alive for duration seconds of game time after its object is activated.</summary>
    public class ParticleSystem : Component
    {
        public float duration = 1;
        float startTime;

        /// <summary>
        /// withChildren is ignored and life ends exactly at duration; in Unity a system stays alive
        /// while any particle it emitted remains.
        /// </summary>
        public bool IsAlive(bool withChildren) => Time.time - startTime < duration;

        internal override void OnActivated()
        {
            startTime = Time.time;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>Records each box with the part of it that the open groups leave visible (Engine.guiBoxes).</summary>
    public static class GUI
    {
        static Stack<KeyValuePair<Vector2, Rect>> groups = new Stack<KeyValuePair<Vector2, Rect>>();

        public static GUISkin skin { get; } = new GUISkin();

        public static void BeginGroup(Rect position)
        {
            var placed = Place(position);
            groups.Push(new KeyValuePair<Vector2, Rect>(new Vector2(placed.x, placed.y), Clip(placed)));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void Box(Rect position, Texture image)
        {
            Engine.guiBoxes.Add(new KeyValuePair<Texture, Rect>(image, Clip(Place(position))));
        }

        static Rect Place(Rect position)
        {
            var origin = groups.Count == 0 ? new Vector2(0, 0) : groups.Peek().Key;
            return new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height);
        }

        static Rect Clip(Rect rect)
        {
            if (groups.Count == 0)
                return rect;
            var group = groups.Peek().Value;
            float x = Math.Max(rect.x, group.x), y = Math.Max(rect.y, group.y);
            float right = Math.Min(rect.x + rect.width, group.x + group.width), bottom = Math.Min(rect.y + rect.height, group.y + group.height);
            return new Rect(x, y, Math.Max(0, right - x), Math.Max(0, bottom - y));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public float fillAmount { get; set; } = 1;
    }

    public class Button : Behaviour
    {
        /// <summary>The Image on the button's object.</summary>
        public Image image => GetComponent<Image>();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
