// The host example: a console program standing in for the Unity player and for the scene files,
// which are not written. It builds a scene from the names of the objects that its script finds,
// then plays it on the commands that it reads from standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// These names are added to every scene's objects, and their colliders are turned off when the
    /// scene is built.
    /// </summary>
    const string Pause = "p_home p_back p_rply p_rsume p_popup";

    // Each scene: its objects, those whose collider starts off, those at scale 0, those with drag_scrip.
    static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
    {
        ["scene2"] = new[]
        {
            "H_Flour H_Milk_B Hint_Popup baking_soda_r bg_snd btn butter_r cream_r drag_sound egss_r fill flour_r milk_r partical_1 partical_gd_job sugar_r",
            "",
            "H_Flour H_Milk_B nxt_popup",
            "baking_soda_r butter_r cream_r egss_r flour_r milk_r sugar_r",
        },
        ["scene3"] = new[]
        {
            "Baking_soda Cream Cream_Layer Flour Machin_lower Machine_btn Milk_Layer Sugar arrrow arrrow1 blender blender_bowl blendr_soubd break_egg butter butter1 butter_soundd coming_scn_sound cream_amim cream_sound egg_1 egg_2 egg_iner_1 egg_iner_2 itms_drp_sound milk_amim milk_btl milk_sound partical_1 partical_gd_job particle_mixing",
            "Machine_btn blender_bowl",
            "Cream_Layer Milk_Layer nxt_popup",
            "blender_bowl",
        },
        ["scene4"] = new[]
        {
            "Spoon_{1-8} Spoon_anm_{1-8} Spoon_iners_{1-8} bowl_cake bowl_cake_mat cream_sound cup{1-8} cup{1-8}_anim cupps hand hand_1 handle micro_oven_close mold oven_time",
            "cup{2-8} mold",
            "hand nxt_popup",
            "cup{1-8} mold",
        },
        ["scene5"] = new[]
        {
            "Custm board cake_{1-9} cake_cus cake_t cream_{1-6} cream_cus cream_t deco_{1-6} decor_cus decor_t good_job_short life_{1-10} next_1 oh-no order partical_cus_{1-10} popup replay retry_popup tray_items",
            "cake_{1-9} cream_{1-6} deco_{1-6} tray_items",
            "board nxt_popup retry_popup",
            "tray_items",
        },
    };

    /// <summary>
    /// Set when a level is not one of the four scenes; it stops Main's loop. Open clears it for the
    /// next scene.
    /// </summary>
    static bool ended;

    static Player()
    {
        // Every load, the first from Open and later ones that the engine takes after a frame, goes
        // through Build. The static constructor runs before Main's first use of the class, so the
        // loader is set in time.
        Engine.LevelLoader = Build;
    }

    public static void Main(string[] args)
    {
        // Only Scene2 to Scene5 can be built; the name's letter case does not matter, since Build
        // lower-cases it.
        Open(args.Length > 0 ? args[0] : "Scene2");
        // Reads until standard input ends or a load that Build cannot serve sets ended. Each line
        // runs through Command, so a script's frames all pass inside Command's calls.
        for (string line; !ended && (line = Console.ReadLine()) != null;) Command(line);
    }

    public static void Open(string scene)
    {
        ended = false;
        Engine.Load(scene);
    }

    /// <summary>Builds Scene2 to Scene5 (any letter case); any other level ends the scene.</summary>
    static void Build(object level)
    {
        // A numbered level is shown as, for example, "build index 1". Lower-cased, that never
        // matches a key, so any load by number ends the run.
        string shown = level is int ? "build index " + level : level.ToString();
        Console.WriteLine("load level " + shown);
        string key = shown.ToLowerInvariant();
        if (!scenes.TryGetValue(key, out string[] scene))
        {
            Console.WriteLine($"{shown} is not part of this project; SceneValue {GameManager.Instance.SceneValue}");
            ended = true;
            return;
        }
        // Each object gets all six component kinds, so the scene scripts and Show find whatever
        // they ask for. The shared UI names are added to every scene.
        foreach (string name in Names(scene[0] + " click_snd good_job_cmplt next nxt_popup pause home " + Pause))
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Renderer>();
            go.AddComponent<BoxCollider>();
            go.AddComponent<tk2dSprite>();
            go.AddComponent<tk2dSpriteAnimator>();
            go.AddComponent<AudioSource>();
            go.AddComponent<ParticleSystem>();
        }
        // Find returns the first active object of that name. Every name in lists 1 to 3 must be
        // among those built above, or Find gives null and the next call throws.
        foreach (string name in Names(scene[1] + " " + Pause)) GameObject.Find(name).GetComponent<BoxCollider>().enabled = false;
        foreach (string name in Names(scene[2])) GameObject.Find(name).transform.localScale = new Vector3(0f, 0f, 0f);
        foreach (string name in Names(scene[3])) GameObject.Find(name).AddComponent<drag_scrip>();
        // The camera is the only object with a Camera, so Camera.main is this object. The scene
        // script is added here, so messages sent to Camera.main.gameObject reach it.
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        switch (key)
        {
            case "scene2":
                // The two paths are kept on the camera; iTweenPath.GetPath finds them by pathName
                // among the live behaviours.
                Path(camera, "H_Milk_B_Path", new Vector3(-8f, -4f), new Vector3(-5f, -1f), new Vector3(-2f, 0.5f));
                Path(camera, "H_Flour_Path", new Vector3(8f, -4f), new Vector3(5f, -1f), new Vector3(2f, 0.5f));
                camera.AddComponent<Scene2>();
                break;
            case "scene3":
                camera.AddComponent<Scene3>();
                break;
            case "scene4":
                // The spoons take spoon_drag rather than drag_scrip, since they are not in
                // scene4's fourth list.
                foreach (string name in Names("Spoon_{1-8}")) GameObject.Find(name).AddComponent<spoon_drag>();
                // The handle starts with a disabled tk2dButton, so Tap turns down taps on it until
                // something enables the button.
                GameObject.Find("handle").AddComponent<tk2dButton>().enabled = false;
                camera.AddComponent<Scene4>();
                break;
            default:
                camera.AddComponent<Scene5>();
                break;
        }
    }

    static void Path(GameObject holder, string name, params Vector3[] nodes)
    {
        iTweenPath path = holder.AddComponent<iTweenPath>();
        path.pathName = name;
        path.nodes.AddRange(nodes);
    }

    /// <summary>Splits a list of names, "cup{1-8}" standing for cup1 to cup8.</summary>
    static IEnumerable<string> Names(string list) =>
        list.Split(' ', StringSplitOptions.RemoveEmptyEntries).SelectMany(name =>
        {
            // Only the first {a-b} in a name is expanded.
            Match range = Regex.Match(name, @"\{(\d+)-(\d+)\}");
            if (!range.Success) return new[] { name };
            int first = int.Parse(range.Groups[1].Value), last = int.Parse(range.Groups[2].Value);
            // Replace swaps every copy of the range text, so "cup{1-8}_anim" gives cup1_anim to
            // cup8_anim.
            return Enumerable.Range(first, last - first + 1).Select(i => name.Replace(range.Value, i.ToString()));
        });

    public static void Command(string line)
    {
        // A blank line leaves no words, so FirstOrDefault gives null and the line is skipped.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // Engine.Run rounds the seconds to whole 0.02 s frames, so "wait 1" runs 50 frames
                // and "wait 0.01" runs none.
                Engine.Run(Number(words[1]));
                break;
            case "drag":
                // The point is in world units. Drag returns false when the object is missing or
                // its collider is off.
                if (!Engine.Drag(GameObject.Find(words[1]), new Vector3(Number(words[2]), Number(words[3]))))
                    Console.WriteLine("nothing took the press on " + words[1]);
                break;
            case "tap":
                Tap(words);
                break;
            case "key":
                // "key Escape 3" holds the key for three frames; without a count it is held for
                // one.
                Engine.Key(Enum.Parse<KeyCode>(words[1]), words.Length > 2 ? int.Parse(words[2]) : 1);
                break;
            case "show":
                Console.WriteLine(Show(words[1]));
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>A tk2d button's tap: its message to the scene's script, on a frame of its own.</summary>
    static void Tap(string[] words)
    {
        GameObject button = GameObject.Find(words[1]);
        // A missing object, a collider that is off, or a disabled tk2dButton turns the tap down.
        // An object with no tk2dButton at all still takes it.
        if (button?.GetComponent<BoxCollider>().enabled != true || button.GetComponent<tk2dButton>()?.enabled == false)
        {
            Console.WriteLine("nothing took the tap on " + words[1]);
            return;
        }
        // The form is "tap button method [int]". The message goes to the scene script on the
        // camera, not to the button; the frame after it lets Update and coroutines react.
        if (words.Length > 3) Camera.main.gameObject.SendMessage(words[2], int.Parse(words[3]));
        else Camera.main.gameObject.SendMessage(words[2]);
        Engine.Frame();
    }

    static string Show(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) return name + " is not in the scene";
        Transform t = go.transform;
        return $"{name} at {Text(t.position)} scale {Text(t.localScale)} rotation {Text(t.eulerAngles.z)}"
            + $" sprite {go.GetComponent<tk2dSprite>()?.spriteName ?? "none"}"
            + $" collider {OnOff(go.GetComponent<BoxCollider>()?.enabled)}"
            + $" animator {OnOff(go.GetComponent<tk2dSpriteAnimator>()?.Playing)}"
            + $" sound {OnOff(go.GetComponent<AudioSource>()?.isPlaying)}"
            + $" particles {OnOff(go.GetComponent<ParticleSystem>()?.isPlaying)}";
    }

    /// <summary>
    /// A missing component gives null, which prints as off.
    /// </summary>
    static string OnOff(bool? value) => value == true ? "on" : "off";

    static string Text(Vector3 v) => $"({Text(v.x)}, {Text(v.y)}, {Text(v.z)})";

    /// <summary>
    /// Rounds to two places; adding 0.0 turns a negative zero into 0, so -0.004 prints "0" rather
    /// than "-0". The invariant culture keeps the dot as the decimal mark.
    /// </summary>
    static string Text(float value) => (Math.Round(value, 2) + 0.0).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Parsed with the invariant culture, so "1.5" reads the same on any machine; text that is not
    /// a number throws.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
