// Stand-in for the Unity engine, not the engine: only the members that the game's scripts (src/)
// and its console host (host/) call. It does the engine's work that the game rests on: objects and
// components, Start and Update, coroutines, clones, scene loads, JSON files and PlayerPrefs.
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
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones the object with its components under the parent, into the active scene; the
        /// clones' Start runs at the next frame.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.SetActive(original.activeSelf);
            clone.transform.parent = parent;
            foreach (Component component in original.components.Skip(1))
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
                clone.components.Add(copy);
            }
            return clone;
        }

        /// <summary>
        /// Takes the object out of the scene at the end of the frame; its coroutines stop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            PlayerLoop.destroyed.Add((GameObject)obj);
        }

        /// <summary>
        /// The active objects, or the components on active objects, of that type.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<GameObject> active = SceneManager.objects.Where(o => o.activeInHierarchy).ToList();
            return active.OfType<T>().Concat(active.SelectMany(o => o.components).OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return SceneManager.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Quaternion rotation;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// Keeps the Euler angles it was made from, to read back.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3 { x = x, y = y, z = z } };
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the coroutine to its first yield now, and on from there in the frames after.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Step(new PlayerLoop.Routine { owner = this, body = routine });
        }

        /// <summary>
        /// Stops the coroutine that runs this enumerator; a new enumerator stops nothing.
        /// </summary>
        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoop.routines.RemoveAll(r => r.body == routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    /// <summary>
    /// The stand-in's own frame, which the host runs: the Starts still due, Update on each active
    /// behaviour, the coroutines' steps, then the end-of-frame destroys and the scene load.
    /// </summary>
    public static class PlayerLoop
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        internal static List<Routine> routines = new List<Routine>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static float time;

        public static void RunFrame(float deltaTime)
        {
            time += deltaTime;
            foreach (MonoBehaviour behaviour in Active().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Active().Where(b => b.started))
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            foreach (Routine routine in routines.Where(r => r.resumeAt <= time).ToList())
            {
                if (routines.Contains(routine))
                {
                    Step(routine);
                }
            }
            foreach (GameObject gameObject in destroyed)
            {
                SceneManager.objects.Remove(gameObject);
                routines.RemoveAll(r => r.owner.gameObject == gameObject);
            }
            destroyed.Clear();
            SceneManager.LoadPending();
        }

        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            try
            {
                if (routine.body.MoveNext())
                {
                    routine.resumeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
                    routines.Add(routine);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.GetType().Name + " in a coroutine of " + routine.owner.GetType().Name + ": " + e.Message);
            }
        }

        static List<MonoBehaviour> Active()
        {
            return SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        /// <summary>
        /// An exception is logged and the frame goes on, as in the engine.
        /// </summary>
        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + " in " + behaviour.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// From min inclusive to max exclusive; the bounds are swapped when min is greater.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return minInclusive <= maxExclusive ? random.Next(minInclusive, maxExclusive) : random.Next(maxExclusive, minInclusive);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static event Action quitting;

        /// <summary>
        /// A folder under the user's local data folder, created when first used.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "CardGame")).FullName; }
        }

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    /// <summary>
    /// Kept in a file in persistentDataPath, so that the flags survive a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        static Dictionary<string, int> Read()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath)) : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }
    }

    /// <summary>
    /// JSON over public fields.
    /// </summary>
    public static class JsonUtility
    {
        static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public int handle;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The stand-in's build settings: the game's scene builders by build index.
        /// </summary>
        public static Dictionary<int, Action> scenesInBuild = new Dictionary<int, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        static Scene active = new Scene { buildIndex = -1 };
        static int? pending;

        public static Scene GetActiveScene()
        {
            return active;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            int index = pending.Value;
            pending = null;
            if (!scenesInBuild.TryGetValue(index, out Action build))
            {
                Debug.LogError("Scene with build index " + index + " couldn't be loaded: it is not in the build");
                return;
            }
            objects.Clear();
            PlayerLoop.routines.Clear();
            active = new Scene { buildIndex = index, handle = active.handle + 1 };
            build();
        }
    }
}
