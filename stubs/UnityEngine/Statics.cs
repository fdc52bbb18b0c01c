// Stand-in for the Unity engine's static services: time, screen, input, application, prefs, logging,
// immediate-mode GUI buttons, and the device and Android bridge. Host sets time and input each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return 1f / 60; } }
        public static float time { get { return Host.mFrame / 60f; } }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 800; } }
    }

    // One pointer, the left mouse button; pixels with the origin at the bottom left.
    public static class Input
    {
        internal static bool mPressed, mHeld, mDown, mUp;

        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button) { return button == 0 && mHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mUp; }
        public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mDown; }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static void LoadLevel(int index) { Host.RequestLoad(index); }
        public static void LoadLevel(string name) { Host.RequestLoad(Host.SceneIndex(name)); }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public static int GetInt(string key) { object value; return mValues.TryGetValue(key, out value) && value is int ? (int)value : 0; }
        public static void SetInt(string key, int value) { mValues[key] = value; }
        public static string GetString(string key) { object value; return mValues.TryGetValue(key, out value) && value is string ? (string)value : ""; }
        public static void SetString(string key, string value) { mValues[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }
        public static void DrawRay(Vector3 start, Vector3 direction) { }
    }

    // GUI y runs from the top of the screen.
    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            Host.mGuiButtons.Add("GUI.Button \"" + text + "\" at " + position);
            return Input.mUp && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }

    public static class Handheld
    {
        public static void Vibrate() { Host.Print("Handheld vibrates"); }
    }

    public class AndroidJavaClass : IDisposable
    {
        readonly string mClassName;

        public AndroidJavaClass(string className) { mClassName = className; }

        public void CallStatic(string methodName, params object[] args)
        {
            Host.Print("AndroidJavaClass " + mClassName + "." + methodName + "(\"" + string.Join("\", \"", args) + "\")");
        }

        // The bridge holds no Java object here, so there is nothing to release.
        public void Dispose() { }
    }

    public class HideInInspector : Attribute { }
}
