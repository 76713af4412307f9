// Stand-in for the Unity engine (UnityEngine.dll): GUI, Event, Screen, Input, PlayerPrefs,
// Application, Debug and iPhoneUtils, with only the members that the game's scripts call. PlayerPrefs
// live in memory, no level is loaded and no movie is played: both are logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Object skin;
        public static Color color = new Color(1f, 1f, 1f);
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    // The host runs OnGUI once a frame, as the repaint; it sends no layout or input events.
    public class Event
    {
        public static Event current = new Event();
        public EventType type = EventType.Repaint;
    }

    public enum EventType
    {
        Repaint
    }

    public static class Screen
    {
        public static int width { get { return 480; } }
        public static int height { get { return 320; } }
    }

    // The mouse is pressed for one frame by Host.Press.
    public static class Input
    {
        internal static bool pressed;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return pressed && button == 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return pressed && buttonName == "Fire1";
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Application
    {
        public static void LoadLevelAsync(string levelName)
        {
            Host.requestedLevel = levelName;
            Debug.Log("LoadLevelAsync " + levelName);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum iPhoneMovieControlMode
    {
        CancelOnInput
    }

    public static class iPhoneUtils
    {
        public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode)
        {
            Debug.Log("PlayMovie " + path);
        }

        // Like a licence server, the stand-in refuses: no copy here is a genuine application.
        public static bool isApplicationGenuine
        {
            get { return false; }
        }
    }
}
