// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement), which cannot be had here:
// only the members that src/ calls, and Engine, which plays the host's frame loop for a program or a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public enum RuntimePlatform { WindowsEditor, LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
    }

    /// <summary>Time moves by a fixed step each frame, so runs repeat exactly.</summary>
    public static class Time
    {
        public static int frameCount { get; internal set; }
        public static float deltaTime { get { return 0.02f; } }
        public static float realtimeSinceStartup { get { return frameCount * deltaTime; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random(0);
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    /// <summary>Kept in a file outside the checkout, so a value saved in one run is read in the next.</summary>
    public static class PlayerPrefs
    {
        public static string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZAdsManager", "PlayerPrefs.json");
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return values;
            }
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        internal static void Forget() { values = null; }
    }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Unity's rule: a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = a is null || a.destroyed, bIsNull = b is null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.LiveComponents().FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.destroying.Add(obj); }

        /// <summary>Does nothing: there is no scene content here that a load would unload.</summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>On an active object the component's Awake, then OnEnable, run before it returns.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
                Engine.Enable(component);
            return component;
        }

        public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            foreach (var component in components.ToArray())
            {
                if (value)
                    Engine.Enable(component);
                else
                    Engine.Call(component, "OnDisable");
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        /// <summary>Calls the method of that name, whatever its access, on every component of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var component in components.ToArray())
                received |= Engine.Call(component, methodName, value);
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) { Debug.Log(message); }

        /// <summary>Runs the routine to its first yield now; each yield waits one frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.coroutines.Add((this, routine));
        }
    }

    /// <summary>
    /// The host's part, which Unity plays in a game: RunFrames runs frames (Start once before the first
    /// Update, then Update, then one step of each coroutine, then the frame's Destroy calls); Reset clears
    /// every object, pending load, coroutine, saved value read so far and SDK stand-in, for a test or a new run.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Component owner, IEnumerator routine)> coroutines = new List<(Component, IEnumerator)>();
        internal static readonly List<Object> destroying = new List<Object>();
        static List<Action> nextFrame = new List<Action>();

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Time.frameCount++;
                var routines = coroutines.ToArray();
                var due = nextFrame;
                nextFrame = new List<Action>();
                due.ForEach(action => action());
                foreach (var component in LiveComponents().Where(c => !c.started))
                {
                    component.started = true;
                    Call(component, "Start");
                }
                foreach (var component in LiveComponents())
                    Call(component, "Update");
                foreach (var entry in routines)
                {
                    if (entry.owner.destroyed || !entry.owner.gameObject.activeSelf || !entry.routine.MoveNext())
                        coroutines.Remove(entry);
                }
                foreach (var obj in destroying.ToArray())
                    DestroyNow(obj);
                destroying.Clear();
            }
        }

        public static void Reset()
        {
            objects.ForEach(o => { o.destroyed = true; o.components.ForEach(c => c.destroyed = true); });
            objects.Clear();
            coroutines.Clear();
            destroying.Clear();
            nextFrame.Clear();
            Time.frameCount = 0;
            PlayerPrefs.Forget();
            SceneManager.Reset();
            Advertisements.Advertisement.Reset();
            AppLovin.Reset();
            ChartboostSDK.Chartboost.Reset();
            AdColony.Ads.Reset();
            StartApp.StartAppAds.Reset();
        }

        /// <summary>What an SDK stand-in finishes on the next frame, as an SDK does in the background.</summary>
        internal static void NextFrame(Action action) { nextFrame.Add(action); }

        internal static Component[] LiveComponents()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray();
        }

        internal static void Enable(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake");
            }
            Call(component, "OnEnable");
        }

        /// <summary>Calls the named method as Unity sends a message: any access, found up the class chain.</summary>
        internal static bool Call(Component component, string methodName, params object[] args)
        {
            for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return true;
                }
            }
            return false;
        }

        static void DestroyNow(Object obj)
        {
            var components = obj is GameObject go ? go.components.ToArray() : new[] { (Component)obj };
            foreach (var component in components)
            {
                if (component.gameObject.activeSelf && !component.destroyed)
                    Call(component, "OnDisable");
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
            if (obj is GameObject)
            {
                obj.destroyed = true;
                objects.Remove((GameObject)obj);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene("Main");

        public static event Action<Scene, Scene> activeSceneChanged;

        public static void LoadScene(string sceneName)
        {
            var previous = active;
            active = new Scene(sceneName);
            activeSceneChanged?.Invoke(previous, active);
        }

        internal static void Reset()
        {
            active = new Scene("Main");
            activeSceneChanged = null;
        }
    }
}
