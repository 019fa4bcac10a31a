// The host's part: starts on scene 0 (or a loading screen, which leads on to the activation), takes
// typed commands as the user's input, runs the frame loop, and prints scene loads, URLs opened,
// quits, log lines and what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public sealed class Player
{
    /// <summary>
    /// The writer that receives every line this player prints, including the Engine's log lines,
    /// which the constructor routes to it.
    /// </summary>
    readonly TextWriter output;

    /// <summary>
    /// touch and genitourinary pass straight to Scenes.Register, which fixes how the viewer scene
    /// is built for this player's whole run.
    /// </summary>
    public Player(TextWriter output, bool touch, bool genitourinary)
    {
        this.output = output;
        // Engine is static, so the reset runs before the scene table is registered and before this
        // writer is attached to Engine.Output.
        Engine.Reset();
        Scenes.Register(touch, genitourinary);
        Engine.Output += output.WriteLine;
    }

    /// <summary>Loads a scene at once and runs its first frame.</summary>
    public void Load(int index)
    {
        Engine.Load(Engine.SceneAt(index));
        // The frame runs at once, so the scene's first frame has drawn before any command is read.
        Frames(1);
    }

    /// <summary>Starts on scene 0, or on "loading" or "aguarde" when asked: both lead on to the
    /// activation, so no start passes the licence check. Then runs the commands.</summary>
    public void Run(TextReader input, string start)
    {
        // Only these two names are honoured, and both are registered scenes, so First on the next
        // line always finds a match; any other name prints the notice and falls back to 0.
        bool loadingScreen = start == "loading" || start == "aguarde";
        if (start != null && !loadingScreen) output.WriteLine("no start scene " + start + ": starting on scene 0");
        // Example: start "aguarde" finds the scene registered with index 5 and loads it; a null
        // start loads scene 0.
        Load(loadingScreen ? Engine.scenes.First(s => s.name == start).index : 0);
        // The opening screen is printed before the first command, so output always begins with
        // what the start scene drew.
        Execute("screen");
        string line;
        // The quit flag is tested before reading, so no further line is consumed once a frame has
        // recorded a quit.
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            // A number that won't parse, or a missing word, reports a bad command and the loop
            // goes on; any other exception leaves Run.
            try { Execute(line); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
            {
                output.WriteLine("bad command: " + line);
            }
        }
    }

    static void Frames(int count)
    {
        // Stops early once a frame records a quit, so a command asking for 100 frames may run
        // fewer.
        for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
    }

    /// <summary>
    /// Commands give touch points from the top of the screen, while gesture positions count from
    /// the bottom; with screenHeight 600, y 100 becomes 500.
    /// </summary>
    static Vector2 Touch(float x, float y) => new Vector2(x, Engine.screenHeight - y);

    static void Gesture(Action raise)
    {
        // The callback is queued for the engine to raise during the next frame, so the numbers
        // inside it are parsed only then.
        Engine.gestures.Add(raise);
        Frames(1);
    }

    public void Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Both parsers use the invariant culture, so "0.5" reads the same under every system
        // locale.
        float F(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        int I(int i) => int.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words[0])
        {
            case "click":
                // The button is held for exactly one frame and released afterwards, and click
                // records where it went down.
                Engine.mouse = new Vector2(F(1), F(2));
                Engine.click = Engine.mouse;
                Engine.mouseHeld = true;
                Frames(1);
                Engine.mouseHeld = false;
                break;
            case "hold":
                Engine.mouse = new Vector2(F(1), F(2));
                Engine.mouseHeld = true;
                // "hold 100 200 30" keeps the button down at (100, 200) for 30 frames.
                Frames(I(3));
                Engine.mouseHeld = false;
                break;
            case "drag":
                // Only the mouse axes move; the pointer position stays where the last command left
                // it.
                Engine.mouseHeld = true;
                Engine.axes["Mouse X"] = F(1);
                Engine.axes["Mouse Y"] = F(2);
                Frames(I(3));
                Engine.mouseHeld = false;
                Engine.axes.Clear();
                break;
            case "scroll":
                // The position is taken only when both coordinates follow; "scroll -1 40" scrolls
                // at the old position.
                if (words.Length > 3) Engine.mouse = new Vector2(F(2), F(3));
                Engine.axes["Mouse ScrollWheel"] = F(1);
                Frames(1);
                Engine.axes.Clear();
                break;
            case "key":
                // "key ctrl+a 3" holds the keys ctrl and a for 3 frames, then reports both as
                // released on one further frame.
                var names = words[1].ToLowerInvariant().Split('+');
                Engine.keys.UnionWith(names);
                Frames(I(2));
                Engine.keys.Clear();
                Engine.keysUp.UnionWith(names);
                Frames(1);
                break;
            case "type":
                // Everything after "type " is kept, inner spaces included; a bare "type" makes
                // Substring throw, which Run reports as a bad command.
                Engine.typed = line.Substring(line.IndexOf("type", StringComparison.Ordinal) + 5);
                Frames(1);
                break;
            case "tap": Gesture(() => IT_Gesture.MultiTap(new Tap(Touch(F(1), F(2)), I(3)))); break;
            case "longtap": Gesture(() => IT_Gesture.LongTap(new Tap(Touch(F(1), F(2)), 1))); break;
            case "touchdrag": Gesture(() => IT_Gesture.Dragging(new DragInfo(Touch(F(1), F(2)), new Vector2(F(3), F(4))))); break;
            case "fingers": Gesture(() => IT_Gesture.MFDragging(new DragInfo(Touch(Engine.screenWidth / 2, Engine.screenHeight / 2), new Vector2(F(1), F(2))))); break;
            case "pinch": Gesture(() => IT_Gesture.Pinch(new PinchInfo(F(1)))); break;
            // Sets the simulated frame length: "fps 30" gives a deltaTime of about 0.0333 seconds.
            case "fps": Engine.deltaTime = 1f / F(1); break;
            // Converts seconds into frames at the current rate: "wait 2" at 30 fps runs 60 frames.
            case "wait": Frames((int)Math.Round(F(1) / Engine.deltaTime)); break;
            case "screen":
                // First the GUI records of the last frame, then each enabled GUIText on an active
                // object, then the skybox material if one is set.
                foreach (var record in Engine.LastGUI) output.WriteLine(record);
                foreach (var text in Engine.Live().Where(o => o.active).Select(o => o.GetComponent<GUIText>()).Where(t => t != null && t.enabled))
                    output.WriteLine("GUIText " + Path(text.transform) + " \"" + text.text + "\"");
                if (RenderSettings.skybox) output.WriteLine("skybox " + RenderSettings.skybox.name);
                break;
            case "parts":
                foreach (var go in Engine.Live().Where(o => o.GetComponent<Renderer>() != null)) output.WriteLine(Describe(go));
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Builds the name path from the root down, e.g. "frog/organs/coracao".
    /// </summary>
    static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;

    /// <summary>Name, tag, visible, material, its main texture and the mesh where it has them,
    /// collider and the GUI point where the part shows.</summary>
    public static string Describe(GameObject go)
    {
        var renderer = go.GetComponent<Renderer>();
        var collider = go.GetComponent<Collider>();
        var filter = go.GetComponent<MeshFilter>();
        // The texture is reported only when the part has a material and that material has a main
        // texture.
        var texture = renderer.sharedMaterial ? renderer.sharedMaterial.mainTexture : null;
        // Viewport coordinates run from 0 to 1 with y up; the format flips y into GUI points from
        // the top, so (0.5, 0.5) on 800 by 600 gives at=(400,300).
        var at = Camera.main.WorldToViewportPoint(go.transform.position);
        return string.Format(CultureInfo.InvariantCulture, "{0} tag={1} visible={2} material={3}{4}{5} collider={6} at=({7:0},{8:0})",
            Path(go.transform), go.tag, go.active && renderer.enabled ? "yes" : "no",
            renderer.sharedMaterial ? renderer.sharedMaterial.name : "none",
            texture ? " texture=" + texture.name : string.Empty,
            filter != null && filter.mesh ? " mesh=" + filter.mesh.name : string.Empty,
            collider == null ? "none" : collider.enabled ? "on" : "off",
            at.x * Engine.screenWidth, Engine.screenHeight - at.y * Engine.screenHeight);
    }

    public static void Main(string[] args)
    {
        var player = new Player(Console.Out, args.Contains("--touch"), args.Contains("--genitourinary"));
        int start = Array.IndexOf(args, "--start");
        // "--start" as the final argument has no name after it and gives null, which starts on
        // scene 0.
        player.Run(Console.In, start >= 0 && start + 1 < args.Length ? args[start + 1] : null);
    }
}
