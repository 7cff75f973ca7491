// The console host: does the engine's part and no more. It hands the game's scenes to the Unity
// stand-in, loads scene 0, runs frames in real time at Application.targetFrameRate (60 while
// unset), clicks the buttons typed on standard input and prints what the screen shows as it changes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    public static bool running;
    static int scene;
    static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

    static Host()
    {
        SceneManager.scenesInBuild = Scenes.ByBuildIndex;
        Application.quitting += () => running = false;
    }

    public static void Main()
    {
        ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
        bool ended = false;
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                typed.Enqueue(line);
            }
            ended = true;
        }) { IsBackground = true }.Start();
        Start();
        while (running)
        {
            float frame = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            Frame(frame);
            Thread.Sleep(TimeSpan.FromSeconds(frame));
            bool inputEnded = ended;
            if (typed.TryDequeue(out string line))
            {
                Type(line);
            }
            else if (inputEnded)
            {
                running = false;
            }
        }
    }

    public static void Start()
    {
        running = true;
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Runs one frame and prints what changed on the screen: the scene, objects that appear or go,
    /// texts and card tilts. A new scene's objects show after its first frame has started them.
    /// </summary>
    public static void Frame(float deltaTime)
    {
        PlayerLoop.RunFrame(deltaTime);
        if (SceneManager.GetActiveScene().handle != scene)
        {
            scene = SceneManager.GetActiveScene().handle;
            shown.Clear();
            Console.WriteLine("== scene " + SceneManager.GetActiveScene().buildIndex);
            return;
        }
        Dictionary<GameObject, string> now = Object.FindObjectsOfType<GameObject>().ToDictionary(o => o, Shows);
        foreach (GameObject gone in shown.Keys.Except(now.Keys))
        {
            Console.WriteLine("- " + gone.name);
        }
        foreach (KeyValuePair<GameObject, string> shows in now)
        {
            if (!shown.ContainsKey(shows.Key))
            {
                Console.WriteLine("+ " + Kind(shows.Key) + shows.Key.name + shows.Value);
            }
            else if (shown[shows.Key] != shows.Value)
            {
                Console.WriteLine(shows.Key.name + shows.Value);
            }
        }
        shown = now;
    }

    /// <summary>
    /// Clicks the active button of that name, or sets the active slider of that name to the value
    /// that follows it.
    /// </summary>
    public static void Type(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == words[0]);
        Slider slider = Object.FindObjectsOfType<Slider>().FirstOrDefault(s => s.gameObject.name == words[0]);
        try
        {
            if (button != null)
            {
                button.onClick.Invoke();
            }
            else if (slider != null && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
            {
                slider.onValueChanged.Invoke(value);
            }
            else
            {
                Console.WriteLine(slider != null ? "the slider " + words[0] + " takes a number" : "no active button or slider named " + words[0]);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.GetType().Name + " on " + words[0] + ": " + e.Message);
        }
    }

    static string Kind(GameObject gameObject)
    {
        if (gameObject.GetComponent<Button>() != null)
        {
            return "button ";
        }
        if (gameObject.GetComponent<Slider>() != null)
        {
            return "slider ";
        }
        return gameObject.GetComponent<PrefabScript>() != null ? "card " : "";
    }

    static string Shows(GameObject gameObject)
    {
        if (gameObject.GetComponent<PrefabScript>() != null)
        {
            return " tilt " + gameObject.transform.rotation.eulerAngles.z;
        }
        TextMeshProUGUI text = gameObject.GetComponent<TextMeshProUGUI>();
        return text != null ? ": " + text.text : "";
    }
}
