using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player for one test: the scripts' static fields back at their first values, empty
/// PlayerPrefs in the tests' own file, and the scene the test starts in.</summary>
public sealed class Host
{
    static Dictionary<FieldInfo, object> statics;
    public static readonly string Prefs = Path.Combine(Path.GetTempPath(), "anatomy-tests-PlayerPrefs.txt");
    public readonly StringWriter Out = new StringWriter();
    public readonly Player Player;

    /// <summary>No test's request leaves the machine: HttpClient's proxy is a closed loopback port
    /// unless a test sets it.</summary>
    static Host()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:" + port);
    }

    public Host(int scene = 2, bool touch = false, bool keepPrefs = false, bool genitourinary = false)
    {
        if (statics == null)
        {
            var fields = typeof(load1).Assembly.GetTypes()
                .SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
                .Where(f => !f.IsLiteral && !f.IsInitOnly);
            statics = fields.ToDictionary(f => f, f => f.GetValue(null));
        }
        foreach (var field in statics) field.Key.SetValue(null, field.Value);
        PlayerPrefs.path = Prefs;
        if (!keepPrefs) File.Delete(Prefs);
        Player = new Player(Out, touch, genitourinary);
        if (scene >= 0) Player.Load(scene);
    }

    public void Do(params string[] commands)
    {
        foreach (var command in commands) Player.Execute(command);
    }

    /// <summary>What the player prints for one command (`parts`, `screen`, ...).</summary>
    public string Printed(string command)
    {
        int from = Out.GetStringBuilder().Length;
        Player.Execute(command);
        return Out.ToString().Substring(from);
    }

    public IEnumerable<string> Drawn => Engine.LastGUI.Select(r => r.text);

    public GUIRecord Record(string text) =>
        Engine.LastGUI.FirstOrDefault(r => r.text == text) ?? throw new Xunit.Sdk.XunitException("not on screen: " + text + "\n" + string.Join("\n", Engine.LastGUI));

    /// <summary>Clicks the middle of what the last frame drew with that text, after one more frame
    /// when it was not drawn yet.</summary>
    public void Press(string text)
    {
        if (!Drawn.Contains(text)) Do("wait 0.01");
        var centre = Record(text).rect.center;
        Do($"click {centre.x} {centre.y}");
    }

    public static GameObject Part(string name) => Engine.Live().First(o => o.name == name);

    public static string Material(string name) => Part(name).GetComponent<Renderer>().sharedMaterial.name;

    /// <summary>The GUI point where the part shows.</summary>
    public static Vector2 At(string name)
    {
        var v = Camera.main.WorldToViewportPoint(Part(name).transform.position);
        return new Vector2(v.x * Engine.screenWidth, Engine.screenHeight - v.y * Engine.screenHeight);
    }

    /// <summary>"shown|hidden|inactive MATERIAL on|off|none": what a part looks like now.</summary>
    public static string Look(string name)
    {
        var part = Part(name);
        var collider = part.GetComponent<Collider>();
        return (!part.active ? "inactive" : part.GetComponent<Renderer>().enabled ? "shown" : "hidden") + " "
            + part.GetComponent<Renderer>().sharedMaterial.name + " " + (collider == null ? "none" : collider.enabled ? "on" : "off");
    }
}
