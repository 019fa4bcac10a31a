// Stand-in for the Unity engine's runtime services: Input (state set by the host each frame),
// Screen, Time, Application (scene table, Quit, OpenURL, dataPath), PlayerPrefs kept in a file,
// Debug, and WWW making a real HTTP GET with HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum KeyCode { LeftShift, RightShift, Menu }

    public static class Input
    {
        public static Vector3 mousePosition => new Vector3(Engine.mouse.x, Screen.height - Engine.mouse.y, 0f);
        public static bool GetKey(string name) => Engine.keys.Contains(name.ToLowerInvariant());
        public static bool GetKey(KeyCode key) => GetKey(key.ToString());
        public static bool GetKeyUp(KeyCode key) => Engine.keysUp.Contains(key.ToString().ToLowerInvariant());
        public static bool GetMouseButton(int button) => button == 0 && Engine.mouseHeld;
        public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out var v) ? v : 0f;
    }

    public static class Screen
    {
        public static int width => Engine.screenWidth;
        public static int height => Engine.screenHeight;
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
        public static float timeScale = 1f;
        public static float time => Engine.time;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log " + (message ?? "Null"));
        public static void LogError(object message) => Engine.Print("error " + message);
    }

    public static class Application
    {
        public static string dataPath = Path.Combine(AppContext.BaseDirectory, "data");
        public static int loadedLevel => Engine.scene?.index ?? -1;
        public static void LoadLevel(int index) => Engine.pendingScene = Engine.SceneAt(index);
        public static void LoadLevel(string name) => Engine.pendingScene = Engine.scenes.FirstOrDefault(s => s.name == name);

        public static void Quit()
        {
            if (!Engine.quit) Engine.Print("quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url) => Engine.Print("url " + url);
    }

    /// <summary>String preferences kept in a file (one "key=value" line each, escaped), written on
    /// every change so they last across runs.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            var prefs = new Dictionary<string, string>();
            if (!File.Exists(path)) return prefs;
            foreach (var line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) prefs[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
            }
            return prefs;
        }

        public static string GetString(string key) => Load().TryGetValue(key, out var v) ? v : string.Empty;

        public static void SetString(string key, string value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
        }
    }

    /// <summary>A real HTTP GET, started at once; HttpClient's default proxy (http_proxy) applies.
    /// A coroutine that yields it waits until it is done.</summary>
    public sealed class WWW
    {
        readonly Task request;
        /// <summary>The body, or empty when the request failed.</summary>
        public string text { get; private set; } = string.Empty;
        public bool isDone => request.IsCompleted;

        public WWW(string url) { request = Get(url); }

        async Task Get(string url)
        {
            try
            {
                using (var client = new HttpClient())
                    text = await client.GetStringAsync(url).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure (no route, refused, timed out) leaves the text empty, as Unity does.
            }
        }

        internal void Wait(float seconds) => request.Wait(TimeSpan.FromSeconds(seconds));

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
