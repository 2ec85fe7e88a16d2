// Plain stand-in for the Unity engine, written for this project: input, time, screen, application,
// resources, the log, sprites, animators, and the namespaces the scripts import.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>What the host set for this frame on the running device.</summary>
    public static class Input
    {
        /// <summary>
        /// Only button 0 is ever pressed here, unlike Unity, which also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Device.current.mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Device.current.mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Device.current.mouseUp; }
        public static Vector3 mousePosition { get { return Device.current.mousePosition; } }
        public static int touchCount { get { return Device.current.touches.Length; } }
        public static Touch[] touches { get { return Device.current.touches; } }
    }

    public static class Time
    {
        public static float timeScale { get { return Device.current.timeScale; } set { Device.current.timeScale = value; } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed and writable, unlike Unity, where these read the real window size.
        /// </summary>
        public static int width = 800, height = 600;
        public static int sleepTimeout;
        public static bool lockCursor { get { return Device.current.cursorLocked; } set { Device.current.cursorLocked = value; } }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        /// <summary>
        /// Writable here, unlike Unity, where it is read-only and gives the running platform.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string loadedLevelName { get { return Device.current.levelName; } }
    }

    /// <summary>The project's Resources folder: the host adds each asset under its name.</summary>
    public static class Resources
    {
        static readonly List<Object> assets = new List<Object>();

        public static void Add(Object asset)
        {
            GameObject prefab = asset as GameObject;
            if (prefab != null && prefab.device != null) { prefab.device.objects.Remove(prefab); prefab.device = null; }
            assets.Add(asset);
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance) { return assets.FirstOrDefault(a => a.name == path && systemTypeInstance.IsInstanceOfType(a)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
    }

    /// <summary>The player's log: standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in Unity, the load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) { Device.current.LoadScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Only imported by the scripts; nothing in it is called.</summary>
    public static class Advertisement
    {
    }
}
