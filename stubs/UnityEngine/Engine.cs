// The stand-in's frame loop, driven by the host program (player/): the scene table and scene
// loading, messages called by name (private ones too), coroutines, InvokeRepeating timers, and
// the input of the coming frame. Not part of Unity's API; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public sealed class Scene
        {
            public int index;
            public string name;
            public Action build;
        }

        internal sealed class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public float next, rate;
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object current;
            public int startFrame;
        }

        public static readonly List<Scene> scenes = new List<Scene>();
        public static Scene scene, pendingScene;
        public static event Action<string> Output;
        public static int screenWidth = 800, screenHeight = 560, frameCount;
        public static float deltaTime = 1f / 60f, time;
        public static bool quit;

        // The coming frame's input, in GUI points (top-left origin).
        public static Vector2? click;
        public static Vector2 mouse;
        public static bool mouseHeld;
        public static string typed;
        public static readonly HashSet<string> keys = new HashSet<string>(), keysUp = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Run after Update, where the touch-gesture plugin raises its events.</summary>
        public static readonly List<Action> gestures = new List<Action>();

        internal static bool clickTaken;
        internal static Rect? focus;
        internal static List<GUIRecord> gui = new List<GUIRecord>();
        public static IReadOnlyList<GUIRecord> LastGUI { get; private set; } = new List<GUIRecord>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        /// <summary>The messages a new behaviour gets, in order.</summary>
        static readonly string[] creation = { "Awake", "Main", "OnEnable" };

        public static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed);

        public static void Print(string line) => Output?.Invoke(line);

        public static Scene SceneAt(int index) => scenes.FirstOrDefault(s => s.index == index);

        /// <summary>Back to no scene, the default screen and frame step, and no input.</summary>
        public static void Reset()
        {
            Unload();
            scenes.Clear();
            scene = pendingScene = null;
            Output = null;
            time = 0f;
            frameCount = 0;
            deltaTime = 1f / 60f;
            screenWidth = 800;
            screenHeight = 560;
            quit = false;
            click = null;
            mouse = default(Vector2);
            mouseHeld = false;
            typed = null;
            keys.Clear();
            keysUp.Clear();
            axes.Clear();
            LastGUI = new List<GUIRecord>();
            RenderSettings.skybox = null;
        }

        /// <summary>Builds the scene's objects and inspector values, then calls Awake, Main and
        /// OnEnable on every behaviour, in that order.</summary>
        public static void Load(Scene next)
        {
            Unload();
            scene = next;
            pendingScene = null;
            Print("scene " + next.index + " " + next.name);
            loading = true;
            try { next.build(); }
            finally { loading = false; }
            var created = fresh.ToList();
            fresh.Clear();
            foreach (var name in creation)
                foreach (var behaviour in created.Where(b => !b.destroyed && b.gameObject.active))
                    Call(behaviour, name, null);
        }

        static void Unload()
        {
            foreach (var o in objects.ToList())
                if (!o.destroyed) Destroy(o);
            objects.Clear();
            timers.Clear();
            routines.Clear();
            gestures.Clear();
            focus = null;
        }

        internal static void Added(Component component)
        {
            if (!(component is MonoBehaviour behaviour)) return;
            if (loading) { fresh.Add(behaviour); return; }
            foreach (var name in creation)
                if (!behaviour.destroyed) Call(behaviour, name, null);
        }

        /// <summary>
        /// This takes effect at once, unlike Unity's Destroy, which waits until the end of the
        /// frame. No OnDestroy message is sent, and children of a destroyed object are not
        /// destroyed with it as they are in Unity.
        /// </summary>
        internal static void Destroy(Object target)
        {
            if (target is GameObject go)
            {
                foreach (var c in go.components.ToList()) Destroy(c);
                go.destroyed = true;
                objects.Remove(go);
                return;
            }
            if (target is Component component)
            {
                if (component is MonoBehaviour b && b.enabled && b.gameObject.active) Call(b, "OnDisable", null);
                // A Transform is removed here like any other component, whereas Unity refuses to
                // destroy one.
                component.gameObject.components.Remove(component);
            }
            target.destroyed = true;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls the behaviour's method of that name, if it has one; a returned IEnumerator
        /// runs as a coroutine, an exception is logged. True when the method exists.</summary>
        internal static bool Call(MonoBehaviour behaviour, string name, object arg)
        {
            var method = Method(behaviour.GetType(), name);
            if (method == null) return false;
            try
            {
                var result = method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator routine) StartCoroutine(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
            return true;
        }

        static void LogException(Exception e) => Print("exception " + e.GetType().Name + ": " + e.Message);

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body, startFrame = frameCount };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            try
            {
                if (routine.body.MoveNext()) routine.current = routine.body.Current;
                else routines.Remove(routine);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                LogException(e);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().Where(o => !o.destroyed && o.active)
                .SelectMany(o => o.components.OfType<MonoBehaviour>().ToList())
                .Where(b => !b.destroyed && b.enabled && b.gameObject.active);

        static void Phase(string name)
        {
            foreach (var behaviour in Behaviours())
            {
                if (name == "OnGUI") GUI.BeginBehaviour();
                Call(behaviour, name, null);
            }
        }

        /// <summary>One frame: OnMouseDown for a click, Start, Update, gestures, timers, coroutines,
        /// LateUpdate, one OnGUI pass, then a pending LoadLevel.</summary>
        public static void Frame()
        {
            gui = new List<GUIRecord>();
            clickTaken = false;
            if (click is Vector2 p && Camera.main is Camera cam &&
                Physics.Raycast(cam.ScreenPointToRay(new Vector3(p.x, screenHeight - p.y, 0f)), out var hit, float.MaxValue))
                foreach (var b in hit.collider.gameObject.components.OfType<MonoBehaviour>().ToList())
                    Call(b, "OnMouseDown", null);
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            Phase("Update");
            foreach (var gesture in gestures.ToList())
            {
                try { gesture(); }
                catch (Exception e) { LogException(e); }
            }
            gestures.Clear();
            foreach (var timer in timers.ToList())
            {
                if (timer.owner.destroyed) timers.Remove(timer);
                else if (time + 1e-4f >= timer.next)
                {
                    timer.next += timer.rate;
                    Call(timer.owner, timer.method, null);
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.active) { routines.Remove(routine); continue; }
                if (routine.startFrame == frameCount) continue;
                if (routine.current is WWW www && !www.isDone) www.Wait(deltaTime);
                if (!(routine.current is WWW pending) || pending.isDone) Step(routine);
            }
            Phase("LateUpdate");
            // Each behaviour gets one OnGUI call a frame here, whereas Unity calls OnGUI at least
            // twice a frame, for layout and repaint, and once more for each input event.
            Phase("OnGUI");
            LastGUI = gui;
            if (click is Vector2 c && !(focus is Rect f && f.Contains(c))) focus = null;
            click = null;
            typed = null;
            keysUp.Clear();
            time += deltaTime;
            frameCount++;
            if (pendingScene != null && !quit) Load(pendingScene);
        }
    }
}
