/*
 * Runs TitleScene and GameScene in a console by building each scene's objects in code, binding
 * them to the scene script's public fields by name, and calling the script's Start and Update
 * through reflection. Main prints the screen, then feeds each input line to Run, which either
 * clicks a named object or steps frames at 60 per second, and returns the new screen. A script's
 * call to SceneManager.LoadScene only records the scene name. Run loads that scene once the whole
 * command is done, so later frames of the same wait still run on the old script.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine's part for TitleScene and GameScene: makes their objects, hands them to the
/// scripts, runs the frames and routes the clicks. Reads one command a line from standard input.
/// </summary>
public class Host
{
    /// <summary>
    /// Indexed by -x / 1000 of the walls panel, truncated: x = 0 gives WALL_MAIN and x = -2000
    /// gives WALL_FACTORY.
    /// </summary>
    static readonly string[] wallNames = { "WALL_MAIN", "WALL_MACHI", "WALL_FACTORY", "WALL_GAMEOVER", "WALL_CLEAR" };

    string sceneName;
    /// <summary>
    /// The scene the running script asked for, or null when no load is pending.
    /// </summary>
    string nextScene;
    /// <summary>
    /// The current scene's script; its Start and Update are looked up by name, non-public ones
    /// included.
    /// </summary>
    MonoBehaviour script;
    /// <summary>
    /// Set only in GameScene; Screen adds the wall name to its line, and OnWall conditions read its
    /// x.
    /// </summary>
    GameObject panelWalls;
    // The scene's objects in screen order.
    List<GameObject> objects;
    /// <summary>
    /// Clickable objects and their handlers; an object missing here gets the same not-shown reply
    /// as a hidden one.
    /// </summary>
    Dictionary<GameObject, Action> clicks;
    // Objects that are shown only while something else holds, such as their wall being in view.
    Dictionary<GameObject, Func<bool>> shownWith;
    // Objects whose position a script moves.
    HashSet<GameObject> moved;

    public Host()
    {
        // The callback only records the name, so the scene is replaced only after Run finishes the
        // current command.
        SceneManager.loadRequested = name => nextScene = name;
        Load("TitleScene");
    }

    public static void Main()
    {
        // Lets the Japanese texts the scripts set reach standard output intact.
        Console.OutputEncoding = Encoding.UTF8;
        Host host = new Host();
        Console.Write(host.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(host.Run(line));
        }
    }

    /// <summary>
    /// Runs one command and returns what it says followed by the screen.
    /// </summary>
    public string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = "";
        if (words.Length == 2 && words[0] == "click")
        {
            GameObject button = objects.FirstOrDefault(o => o.name == words[1]);
            if (button != null && clicks.ContainsKey(button) && Shown(button))
            {
                clicks[button]();
            }
            else
            {
                said = words[1] + " is not shown\n";
            }
        }
        else if (words.Length == 2 && words[0] == "wait"
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            MethodInfo update = Method("Update");
            // Seconds become whole frames: wait 0.0167 rounds 1.002 to 1 frame, wait 3 gives 180,
            // and zero or negative gives none.
            for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
            {
                Time.deltaTime = 1f / 60;
                update?.Invoke(script, null);
            }
        }
        else
        {
            said = "commands: click NAME | wait SECONDS\n";
        }
        // A load requested by the click or by any frame happens here, so the returned screen
        // already shows the new scene.
        if (nextScene != null)
        {
            Load(nextScene);
        }
        return said + Screen();
    }

    public string Screen()
    {
        StringBuilder screen = new StringBuilder("[" + sceneName + "]\n");
        // Objects that are inactive, or whose shownWith condition fails, print no line at all.
        foreach (GameObject o in objects.Where(Shown))
        {
            screen.Append(o.name);
            Vector3 at = o.transform.localPosition;
            if (o == panelWalls)
            {
                screen.Append(": " + wallNames[(int)(-at.x / 1000)]);
            }
            if (moved.Contains(o))
            {
                screen.Append(" (" + at.x + ", " + at.y + ")");
            }
            if (o.GetComponent<Text>() != null)
            {
                // Further lines of a text are indented under its first.
                screen.Append(": " + o.GetComponent<Text>().text.Replace("\n", "\n  "));
            }
            screen.Append('\n');
        }
        return screen.ToString();
    }

    bool Shown(GameObject o)
    {
        // Both the object's own flag and its condition, if any, must hold; buttonMessageText in
        // turn needs buttonMessage shown.
        return o.activeSelf && (!shownWith.ContainsKey(o) || shownWith[o]());
    }

    MethodInfo Method(string name)
    {
        return script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }

    GameObject Make(string name, bool shown = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(shown);
        // Creation order is the order Screen prints.
        objects.Add(made);
        return made;
    }

    void Load(string name)
    {
        sceneName = name;
        nextScene = null;
        // Every table is rebuilt, so no object or click handler carries over from the previous
        // scene.
        objects = new List<GameObject>();
        clicks = new Dictionary<GameObject, Action>();
        shownWith = new Dictionary<GameObject, Func<bool>>();
        moved = new HashSet<GameObject>();
        panelWalls = null;
        if (name == "TitleScene")
        {
            LoadTitle();
        }
        else if (name == "GameScene")
        {
            LoadGame();
        }
        // Hands each object to the script's public field of the same name.
        foreach (GameObject o in objects)
        {
            // GetField without binding flags finds public fields only; objects with no matching
            // field, such as the rubbish buttons, are skipped.
            script.GetType().GetField(o.name)?.SetValue(script, o);
        }
        // Start runs after every field is bound, so it can use any of the objects.
        Method("Start")?.Invoke(script, null);
    }

    void LoadTitle()
    {
        TitleManager title = new TitleManager();
        script = title;
        int[] sangoX = { -297, -137, 40, 224 };
        int[] wakameX = { -219, -59, 118, 302 };
        for (int n = 0; n < 4; n++)
        {
            Make("imageSango" + (n + 1)).transform.localPosition = new Vector3(sangoX[n], -406, 0);
            Make("imageWakame" + (n + 1)).transform.localPosition = new Vector3(wakameX[n], -382, 0);
        }
        // Only the eight images exist at this point, so only they print positions, as in
        // imageSango1 (-297, -406).
        moved.UnionWith(objects);
        clicks[Make("buttonLogo")] = title.PushButtonLogo;
        clicks[Make("buttonStart")] = title.PushStartButton;
    }

    void LoadGame()
    {
        GameManager game = new GameManager();
        script = game;
        string[] hidden = { "textDay", "textScore", "textGameover", "textRecord", "buttonHiddenSkip", "buttonRestart" };
        Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
        // One object per public GameObject field, named after it, so Load's binding fills each of
        // them.
        foreach (FieldInfo field in typeof(GameManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            named[field.Name] = Make(field.Name, !hidden.Contains(field.Name));
        }
        foreach (string text in new[] { "buttonMessageText", "textDay", "textScore", "textFinalScore", "textGameover", "textRecord" })
        {
            named[text].AddComponent<Text>();
        }
        panelWalls = named["panelWalls"];
        clicks[named["buttonMessage"]] = game.DisplayText;
        clicks[named["buttonSkip"]] = game.PushButtonSkip;
        clicks[named["buttonHiddenSkip"]] = game.PushButtonHiddenSkip;
        clicks[named["buttonTitle"]] = game.PushButtonTitle;
        clicks[named["buttonRestart"]] = game.PushButtonTitle;
        // The ten rubbish buttons come after the field objects and start hidden. Each goes
        // straight into the script's buttonGomi array, and its click calls the script's DeleteGomi
        // method with the same number.
        for (int n = 0; n < 10; n++)
        {
            GameObject gomi = Make("buttonGomi" + (n + 1), false);
            game.buttonGomi[n] = gomi;
            clicks[gomi] = (Action)Delegate.CreateDelegate(typeof(Action), game, "DeleteGomi" + (n + 1));
        }
        OnWall(named["imageGameover"], GameManager.WALL_GAMEOVER);
        OnWall(named["textFinalScore"], GameManager.WALL_CLEAR);
        OnWall(named["buttonTitle"], GameManager.WALL_CLEAR);
        shownWith[named["buttonMessageText"]] = () => Shown(named["buttonMessage"]);
    }

    // The walls strip puts wall n at x = -1000 (n - 1).
    void OnWall(GameObject o, int wall)
    {
        // For wall 2 the object is shown only while x is -1000, the position Screen names with
        // wallNames[1].
        shownWith[o] = () => panelWalls.transform.localPosition.x == -1000 * (wall - 1);
    }
}
