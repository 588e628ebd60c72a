// Stand-in for the Unity engine: time, input, screen, application, log, JSON and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => EngineHost.StepTime;
        /// <summary>
        /// Same as deltaTime and read-only here; in Unity, fixedDeltaTime is settable and separate
        /// from the frame time.
        /// </summary>
        public static float fixedDeltaTime => EngineHost.StepTime;
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => EngineHost.keysDown.Contains(key);
        public static bool GetButtonDown(string buttonName) => EngineHost.buttonsDown.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => EngineHost.buttonsUp.Contains(buttonName);
        public static bool GetMouseButtonDown(int button) => EngineHost.mouseDown.Contains(button);
        public static int touchCount => EngineHost.touches.Count;
        public static Touch GetTouch(int index) => EngineHost.touches[index];
    }

    public static class Screen
    {
        public static int width => EngineHost.ScreenWidth;
    }

    public static class Application
    {
        public static string persistentDataPath => EngineHost.PersistentDataPath;

        /// <summary>
        /// Only sets a flag for tests to read; Unity would end the application.
        /// </summary>
        public static void Quit()
        {
            EngineHost.QuitCalled = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.Logs.Add("" + message);
            Console.WriteLine(message);
        }
    }

    public static class JsonUtility
    {
        static IEnumerable<FieldInfo> Fields(Type type) => type.GetFields(BindingFlags.Public | BindingFlags.Instance);

        /// <summary>
        /// Writes public instance fields only; Unity's JsonUtility also writes private fields
        /// marked SerializeField.
        /// </summary>
        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(Fields(obj.GetType()).ToDictionary(f => f.Name, f => f.GetValue(obj)));
        }

        public static T FromJson<T>(string json)
        {
            try
            {
                using JsonDocument document = JsonDocument.Parse(json);
                object result = RuntimeHelpers.GetUninitializedObject(typeof(T));
                foreach (FieldInfo field in Fields(typeof(T)))
                {
                    if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                    {
                        field.SetValue(result, value.Deserialize(field.FieldType));
                    }
                }
                return (T)result;
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            EngineHost.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.EventSystems
{
    // Only the namespace is needed: scripts import it and call nothing of it.
    internal static class EventSystemsNamespace
    {
    }
}
