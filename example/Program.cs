// The host: stands in for the Unity player around the scripts in src/. It holds the build's scene
// list, builds each scene's scripts and the objects that the player touches, and reads commands,
// one a line, from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// The order is the build index. Main's LoadLevel(0) picks MainMenu, and a load by name looks
    /// its index up in this same array once Main hands it to Engine.Levels.
    /// </summary>
    static readonly string[] Scenes = { "MainMenu", "Scene1", "Scene2", "Scene3", "Scene4" };

    /// <summary>What each scene holds that the player presses, drags or taps.</summary>
    static readonly Dictionary<string, string[]> Held = new Dictionary<string, string[]>
    {
        ["MainMenu"] = new string[0],
        ["Scene1"] = new[] { "Water", "Milk", "Cream_Cup", "Plate_S", "Plate_B", "Plate_C", "Spoon", "Stove", "Next_Btn" },
        ["Scene2"] = new[] { "Cup1", "Cup2", "Cup3", "Cup4", "Top1", "Top2", "Top3", "Top4", "Next_Btn", "Paused_Menu", "P_Resume_X", "Home", "Back", "Restart" },
        ["Scene3"] = new[] { "Bg", "Eat", "Replay", "Rate" },
        ["Scene4"] = new[] { "Pan", "Next_Btn" },
    };

    /// <summary>The scene's script object, that button presses go to.</summary>
    static GameObject script;

    /// <summary>
    /// Engine.Levels and Build must be set before the first load. A load only takes effect at the
    /// end of Engine.Frame, which then calls Build, so the first Frame builds MainMenu before any
    /// command is read.
    /// </summary>
    static void Main()
    {
        Engine.Levels = Scenes;
        Engine.BuildScene = Build;
        Application.LoadLevel(0);
        Engine.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Runs of spaces are dropped, so "drag  Water -2 0" still gives four words. A blank
            // line gives none and is skipped below.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only bad numbers and missing words are caught and reported. For example, "wait"
            // alone raises IndexOutOfRangeException when Run reads words[1], and the loop goes on
            // to the next line.
            try
            {
                if (words.Length > 0)
                    Run(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("Bad command: " + line);
            }
        }
    }

    /// <summary>
    /// Engine calls this at the end of the frame that carries out a load, after every object not
    /// kept has been destroyed. The Start of each script added here runs later in that same frame,
    /// so fields set here are in place before it.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("Loaded " + scene);
        // MainMenu sets no script object, so a press there prints "No script takes".
        script = null;
        foreach (string name in Held[scene])
            new GameObject(name);
        switch (scene)
        {
            case "MainMenu":
                // GetComponent gives the object's AudioSource, adding one if it has none, so Play
                // has a source to start.
                new GameObject("BgSound").AddComponent<BgSoundScript>().gameObject.GetComponent<AudioSource>().Play();
                break;
            case "Scene1":
                script = new GameObject("Scene_1");
                script.AddComponent<SceneOne>();
                break;
            case "Scene2":
                script = new GameObject("Scene_2");
                SceneTwo sceneTwo = script.AddComponent<SceneTwo>();
                sceneTwo.Panal = new[] { new GameObject("Cup_Panal"), new GameObject("Topping_Panal") };
                sceneTwo.MainCanvas = new GameObject("MainCanvas");
                // P_Bg starts at scale zero, and the pause test expects scale 1 while paused and 0
                // after resume.
                new GameObject("P_Bg").transform.localScale = new Vector3(0, 0, 0);
                break;
            case "Scene3":
                script = new GameObject("Scene_3");
                script.AddComponent<SceneThree>();
                // The call-out starts hidden at scale zero; RateUSDailouge.ShowCallOut scales it
                // to 1.
                new GameObject("RateUs").AddComponent<RateUSDailouge>().transform.localScale = new Vector3(0, 0, 0);
                break;
            case "Scene4":
                script = new GameObject("Puring_Scene");
                script.AddComponent<Puring>();
                break;
        }
    }

    /// <summary>
    /// load, wait and show act at once. drag, tap and press fall through to the shared code below,
    /// which finds the object named by the second word.
    /// </summary>
    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "load":
                if (!Scenes.Contains(words[1]))
                {
                    Console.WriteLine("Unknown scene: " + words[1]);
                    return;
                }
                // The name is checked first because a load by an unknown name would look up index
                // -1. The Frame after it carries out the load.
                Application.LoadLevel(words[1]);
                Engine.Frame();
                return;
            case "wait":
                // Seconds become whole frames: "wait 1" at 0.02 s a frame runs Math.Round(1 /
                // 0.02) = 50 frames, and "wait 0.9" runs 45.
                for (int i = (int)Math.Round(Number(words[1]) / Engine.FrameTime); i > 0; i--)
                    Engine.Frame();
                return;
            case "show":
                Show(words[1]);
                return;
            case "drag":
            case "tap":
            case "press":
                break;
            default:
                Console.WriteLine("Unknown command: " + words[0]);
                return;
        }
        GameObject target = Named(words[1]);
        if (target == null)
            return;
        if (!target.activeSelf)
        {
            Console.WriteLine(words[1] + " is not active");
            return;
        }
        // The pointer goes onto the target first, so a script reading Input.mousePosition in
        // OnMouseDown sees the press on the object.
        Input.mousePosition = target.transform.position;
        if (words[0] == "press")
        {
            // A press goes to the scene's script object, not the target. words[2] names the method
            // and an optional fourth word is parsed as its int argument, so "press Cup2 Select_Cup
            // 2" calls Select_Cup(2). A disabled tk2dButton blocks the press, and one frame runs
            // either way.
            if (!target.GetComponent<tk2dButton>().enabled)
                Console.WriteLine(words[1] + " is disabled");
            else if (script == null || !script.SendMessage(words[2], words.Length > 3 ? (object)int.Parse(words[3]) : null))
                Console.WriteLine("No script takes " + words[2]);
            Engine.Frame();
            return;
        }
        // A tap sends only OnMouseDown and OnMouseUp. A drag also moves the pointer to the given x
        // and y and sends OnMouseDrag once a frame, for one frame unless a fifth word gives a
        // count: "drag Spoon 0 0 250" runs 250.
        target.SendMessage("OnMouseDown");
        if (words[0] == "drag")
        {
            Input.mousePosition = new Vector3(Number(words[2]), Number(words[3]));
            for (int frames = words.Length > 4 ? int.Parse(words[4]) : 1; frames > 0; frames--)
            {
                target.SendMessage("OnMouseDrag");
                Engine.Frame();
            }
        }
        target.SendMessage("OnMouseUp");
        Engine.Frame();
    }

    /// <summary>An object of the scene by name, active or not; null, said so, when there is none.</summary>
    static GameObject Named(string name)
    {
        // OrderBy puts false before true, so active objects come ahead of inactive ones. Because
        // OrderBy is stable, objects of the same state keep their creation order.
        GameObject found = Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeSelf).FirstOrDefault();
        if (found == null)
            Console.WriteLine("Unknown name: " + name);
        return found;
    }

    /// <summary>
    /// Prints one line: the object's own state, then each component as its type name plus its
    /// state. The switch takes the first matching case, so an AudioSource shows its play time, a
    /// tk2dButton (a Behaviour) shows only enabled or disabled, and a BoxCollider prints its name
    /// alone.
    /// </summary>
    static void Show(string name)
    {
        GameObject target = Named(name);
        if (target == null)
            return;
        Transform t = target.transform;
        List<string> parts = new List<string>
        {
            $"{name}: {(target.activeSelf ? "active" : "inactive")}, position {Text(t.position)}, scale {Text(t.localScale)}, rotation {Text(t.eulerAngles.z)}"
        };
        foreach (Component component in target.GetComponents<Component>())
            parts.Add(component.GetType().Name + component switch
            {
                tk2dSprite sprite => $" {sprite.spriteName} alpha {Text(sprite.color.a)}",
                tk2dSpriteAnimator animator => animator.Paused ? " paused" : animator.Playing ? " playing" : " stopped",
                AudioSource audio => audio.isPlaying ? $" playing for {Text(audio.time)} s" : " stopped",
                ParticleSystem particles => particles.isPlaying ? " playing" : " stopped",
                Behaviour behaviour => behaviour.enabled ? " enabled" : " disabled",
                _ => "",
            });
        Console.WriteLine(string.Join("; ", parts));
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
    /// <summary>
    /// Prints at most three decimals with trailing zeros dropped and a dot as the decimal point:
    /// 0.888 stays 0.888, 4.170652 prints 4.171 and 1.0 prints 1.
    /// </summary>
    static string Text(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
    static string Text(Vector3 v) => $"({Text(v.x)}, {Text(v.y)}, {Text(v.z)})";
}
