// Stand-in for the Unity engine's runtime services (a host program, not rebuilt here): scenes,
// saved preferences, time, input, screen, logging and resources, as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android }
    public enum KeyCode { Escape }
    public enum ScreenOrientation { LandscapeLeft, AutoRotation }
    public enum TouchPhase { Began, Moved, Ended }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// This is a fixed value here. Unity reports the version set in the project's player
        /// settings.
        /// </summary>
        public static string version => "1.0";

        /// <summary>This machine's platform, unless the host plays another device.</summary>
        public static RuntimePlatform platform { get; set; } = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(name);
        }

        public static void Quit()
        {
            Engine.quitAsked = true;
        }

        public static void OpenURL(string url)
        {
            // This only records the URL in Engine.openedURLs, whereas Unity hands it to the system
            // to open.
            Engine.openedURLs.Add(url);
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory only, whereas Unity writes PlayerPrefs to disk so they survive
        /// a restart.
        /// </summary>
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Time
    {
        /// <summary>The frame's time scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        /// <summary>Game time since the start: the sum of deltaTime.</summary>
        internal static float time;
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>What the host pressed for this frame (Engine.KeyUp, mousePosition, touches).</summary>
    public static class Input
    {
        public static Vector3 mousePosition => Engine.mousePosition;
        public static Touch[] touches => Engine.touches;
        public static int touchCount => Engine.touches.Length;

        public static bool GetKeyUp(KeyCode key) => Engine.keysUp.Contains(key);
        public static bool GetKeyUp(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyUp(key);
        public static Touch GetTouch(int index) => Engine.touches[index];
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 1280 by 720 here, whereas Unity's Screen.width and height give the
        /// real window size.
        /// </summary>
        internal const float width = 1280, height = 720;

        public static ScreenOrientation orientation { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static int sleepTimeout { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log?.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>The asset of that name shipped under a Resources folder of the main code, else null.</summary>
        public static Object Load(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                foreach (var resource in assembly.GetManifestResourceNames())
                {
                    // Only a manifest resource ending in .controller is found, and it comes back
                    // only as a RuntimeAnimatorController. Unity's Resources.Load returns assets
                    // of any type.
                    if (resource == "Resources/" + name + ".controller")
                        return new RuntimeAnimatorController { name = name };
                }
            }
            return null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>Raised once the old scene has gone, so the host builds the one asked for.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int index)
        {
            Engine.RequestLoad(index);
        }

        public static AsyncOperation LoadSceneAsync(string name)
        {
            return Engine.RequestLoad(name);
        }

        internal static void Loaded(Scene scene)
        {
            sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
        }
    }
}
