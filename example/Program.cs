// The console player: it does Unity's part, building each scene from its scripts, running frames
// and clicking the buttons that a user types.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Reads commands from the console and prints, after each one, the line the Player shows for the
// current scene. Player registers its Load method as the scene loader, so any LoadScene call,
// whether from its constructor or from a script during a click or frame, replaces the scene's
// scripts and objects. Load wires every public GameObject field by name, creating on first use an
// object that holds a Text. Type either runs frames for a wait or calls a script method named by
// the input, then runs one more frame and returns Show's line.
var player = new Player();
Console.WriteLine(player.Show());
string line;
while ((line = Console.ReadLine()) != null)
    Console.WriteLine(player.Type(line));

public class Player
{
    /// <summary>
    /// The array order sets the order in which Frame runs the scripts and Click searches them.
    /// </summary>
    static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        ["mainmenu"] = new[] { typeof(scenemanagement) },
        ["SampleScene"] = new[] { typeof(goingup), typeof(addingtobet), typeof(scenemanagement) },
        ["roulette"] = new[] { typeof(roulettedisplays), typeof(scenemanagement) },
    };
    /// <summary>
    /// Objects named here start active; all others stay out of Show until a script activates them.
    /// </summary>
    static readonly string[] displays = { "moneydisplay", "betdisply", "betdisplay", "crashdisplay" };

    string scene;
    public List<MonoBehaviour> scripts;
    Dictionary<string, GameObject> objects;

    public Player()
    {
        // This must be set before the first LoadScene, because LoadScene calls sceneLoader
        // directly.
        SceneManager.sceneLoader = Load;
        SceneManager.LoadScene("mainmenu");
        Frame();
    }

    void Load(string name)
    {
        scene = name;
        objects = new Dictionary<string, GameObject>();
        scripts = scenes[name].Select(type => (MonoBehaviour)new GameObject().AddComponent(type)).ToList();
        // Object caches by name, so two scripts with a field of the same name share one object.
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)))
                field.SetValue(script, Object(field.Name));
    }

    GameObject Object(string name)
    {
        if (!objects.ContainsKey(name))
        {
            objects[name] = new GameObject();
            objects[name].AddComponent(typeof(Text));
            objects[name].SetActive(displays.Contains(name));
        }
        return objects[name];
    }

    void Frame()
    {
        foreach (var script in scripts)
            script.RunFrame();
    }

    // A line typed: `wait N` lets N seconds of frames pass, any other word clicks that button; then one frame.
    public string Type(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds;
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out seconds))
        {
            // With the trailing Frame, this runs Math.Round(seconds / deltaTime) frames in total.
            // For example, wait 1 runs frames 1 to 49 here plus one more, giving 50; wait 0 runs
            // just the one.
            for (var frame = 1; frame < Math.Round(seconds / Time.deltaTime); frame++)
                Frame();
        }
        else if (!Click(line.Trim()))
            return "no button " + line.Trim() + " in " + scene;
        Frame();
        return Show();
    }

    bool Click(string button)
    {
        foreach (var script in scripts)
        {
            // DeclaredOnly keeps inherited members such as RunFrame out of reach, and the first
            // script in scene order that declares the name wins.
            var method = script.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (method != null && method.GetParameters().Length == 0)
            {
                method.Invoke(script, null);
                return true;
            }
        }
        return false;
    }

    public string Show()
    {
        var shown = objects.Where(pair => pair.Value.activeInHierarchy)
            .Select(pair => pair.Value.GetComponent<Text>().text ?? pair.Key);
        // TrimEnd turns an empty list into just "mainmenu:".
        return (scene + ": " + string.Join(" | ", shown)).TrimEnd();
    }
}
