// Stand-in for the Unity engine: the host's part, which the engine does and scripts never call.
// The start and the tests use it to register scenes, load one, step frames, press input, click
// buttons and set the screen width and the save folder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float StepTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
        internal static readonly HashSet<string> buttonsUp = new HashSet<string>();
        internal static readonly HashSet<int> mouseDown = new HashSet<int>();
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static string pendingScene;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(float due, Action action)> timers = new List<(float, Action)>();
        static float clock;

        public static string SceneName { get; private set; }
        public static bool QuitCalled { get; internal set; }
        public static int ScreenWidth { get; set; } = 1080;
        public static string PersistentDataPath { get; set; } = ".";
        public static readonly List<string> Logs = new List<string>();
        public static readonly List<AudioSource> Played = new List<AudioSource>();

        public static IEnumerable<GameObject> Objects => objects.Where(o => o.activeInHierarchy).ToList();

        public static void RegisterScene(string name, Action setup)
        {
            scenes[name] = setup;
        }

        public static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded");
                return;
            }
            // Only a scene that was loaded before is unloaded: what the host made before the
            // first scene stays.
            foreach (GameObject o in objects.Where(o => !o.kept && SceneName != null).ToList())
            {
                Remove(o);
            }
            SceneName = name;
            scenes[name]();
            foreach (MonoBehaviour script in Scripts())
            {
                // Only Awake is sent here, then Start; Unity sends OnEnable between them to
                // enabled scripts, and this host sends no OnEnable.
                Awake(script);
            }
            StartScripts();
        }

        public static void PressKey(KeyCode key) => keysDown.Add(key);
        public static void PressButton(string name) => buttonsDown.Add(name);
        public static void ReleaseButton(string name) => buttonsUp.Add(name);
        public static void PressMouseButton(int button) => mouseDown.Add(button);

        public static void Click(GameObject target)
        {
            // A click comes in a frame, after the scripts that just showed have started.
            StartScripts();
            Button button = target.GetComponent<Button>();
            if (target.activeInHierarchy && button.enabled && button.interactable)
            {
                button.onClick.Invoke();
            }
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames && !QuitCalled; i++)
            {
                Frame();
            }
        }

        public static void Reset()
        {
            foreach (GameObject o in objects.ToList())
            {
                Remove(o);
            }
            scenes.Clear();
            timers.Clear();
            Logs.Clear();
            Played.Clear();
            pendingScene = SceneName = null;
            QuitCalled = false;
        }

        static void Frame()
        {
            StartScripts();
            // One FixedUpdate and one physics step of StepTime per frame; Unity runs zero or
            // several per frame depending on elapsed time.
            Send("FixedUpdate");
            Physics2D.Simulate(StepTime);
            Send("Update");

            clock += StepTime;
            foreach ((float due, Action action) timer in timers.Where(t => t.due <= clock + 0.0001f).ToList())
            {
                timers.Remove(timer);
                timer.action();
            }

            keysDown.Clear();
            buttonsDown.Clear();
            buttonsUp.Clear();
            mouseDown.Clear();
            touches.Clear();
            while (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            timers.Add((clock + delay, () =>
            {
                if (target is GameObject go)
                {
                    Remove(go);
                }
            }));
        }

        internal static void ScheduleInvoke(MonoBehaviour script, string method, float delay)
        {
            timers.Add((clock + delay, () =>
            {
                if (!script.gameObject.destroyed)
                {
                    Send(script, method);
                }
            }));
        }

        internal static void SendTrigger(string message, Collider2D a, Collider2D b)
        {
            foreach (MonoBehaviour script in a.GetComponents<MonoBehaviour>())
            {
                Send(script, message, b);
            }
            foreach (MonoBehaviour script in b.GetComponents<MonoBehaviour>())
            {
                Send(script, message, a);
            }
        }

        static void Remove(GameObject go)
        {
            foreach (GameObject child in objects.Where(o => o.transform.parent == go.transform).ToList())
            {
                Remove(child);
            }
            // No OnDestroy or OnDisable reaches the removed object's scripts, unlike Unity; they
            // just stop getting messages, as a destroyed object is never active.
            go.destroyed = true;
            objects.Remove(go);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                Awake(script);
                if (script.enabled && !script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
        }

        static void Awake(MonoBehaviour script)
        {
            if (!script.awoken && script.gameObject.activeInHierarchy)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && s.started))
            {
                if (script.gameObject.activeInHierarchy)
                {
                    Send(script, message);
                }
            }
        }

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null && method.GetParameters().Length == args.Length)
            {
                try
                {
                    method.Invoke(script, args);
                }
                catch (TargetInvocationException e)
                {
                    Debug.Log(e.InnerException);
                }
            }
        }
    }
}
