// The host's part, which the Unity engine plays in the game: builds each scene in code with its
// Inspector values, then feeds the scripts frames, taps, swipes, keys, collisions and UI button
// clicks, one command a line from standard input (see the README).
using System.Globalization;
using UnityEngine;

public static class Game
{
    /// <summary>
    /// Set by Load; Show prints it and reports the player only while it is above zero.
    /// </summary>
    public static int level;
    /// <summary>
    /// Set only when a run level is built; after the menu loads it still holds the previous run's
    /// player, which is now marked destroyed, so read it only while level is above zero.
    /// </summary>
    public static GameObject player;

    public static void Main()
    {
        Load(0);
        // Commands are read until standard input ends. Prefs that scripts changed reach the file
        // only through the Save after the loop, so a run cut off before end of input keeps none of
        // them.
        for (string line; (line = Console.ReadLine()) != null;)
            Run(line);
        PlayerPrefs.Save();
    }

    // Level 0 is the mission menu; levels 1 and 2 are the run.
    public static void Load(int index)
    {
        // Cleared first, so that a request made by the old scene does not make every later frame
        // load again.
        Application.levelRequested = null;
        Engine.NewScene();
        level = index;
        if (index == 0)
            BuildMenu();
        else
            BuildRun();
    }

    static void BuildMenu()
    {
        var selection = new GameObject("SelectionMission").AddComponent<SelectionMission>();
        selection.lock1 = new GameObject("lock1");
        selection.lock2 = new GameObject("lock2");
        selection.lock3 = new GameObject("lock3");
        selection.clip = new AudioClip { name = "click" };
        // The panel starts hidden, so the first Socialbtn press opens it.
        new GameObject("ScocialOnOff").AddComponent<ScocialOnOff>().socialCanvas = new GameObject("socialCanvas") { active = false };
    }

    static void BuildRun()
    {
        player = new GameObject("player");
        player.AddComponent<Animation>();
        player.AddComponent<Rigidbody>();
        var movement = player.AddComponent<player_movement>();
        movement.cat = new GameObject("cat");
        movement.cat.AddComponent<Animation>();
        // The cat faces the way the player runs, so its own z axis is the world's x axis.
        movement.cat.transform.rotation = new Quaternion(0, 0.7071068f, 0, 0.7071068f);
        movement.wall1_obj = new GameObject("wall_1");
        // The section prefabs; their copies are the "wall_N(Clone)" that Update moves.
        for (var n = 2; n <= 10; n++)
            Set(movement, "wall" + n + "_obj", new GameObject("wall_" + n));
        foreach (var name in new[] { "rot", "empty", "MaincCamera", "start_camera", "temp_plane", "temp_wall", "med_sound", "pause_sound" })
            Set(movement, name, new GameObject(name));
        // These start inactive; the tests see SideCamera, sucess, eat_obj and meu_sound turned on
        // only during play.
        foreach (var name in new[] { "SideCamera", "eat_obj", "sucess", "eat_sound", "END_sound", "meu_sound" })
            Set(movement, name, new GameObject(name) { active = false });
        new GameObject("Destroy_planes");
        // Every public Texture2D field gets a blank texture named after the field, so the screen
        // lists it as, for example, "texture your_score".
        foreach (var field in typeof(player_movement).GetFields().Where(field => field.FieldType == typeof(Texture2D)))
            field.SetValue(movement, new Texture2D { name = field.Name });
        foreach (var name in new[] { "collide_sound", "jump_sound", "click", "SAD_music" })
            Set(movement, name, new AudioClip { name = name });
        movement.MyStyle = new GUISkin { name = "MyStyle", customStyles = Enumerable.Range(0, 11).Select(i => new GUIStyle { name = "style" + i }).ToArray() };
    }

    /// <summary>
    /// Needs a public instance field of exactly that name. GetField without binding flags finds no
    /// other kind, and a miss gives null, so SetValue then throws.
    /// </summary>
    static void Set(player_movement movement, string field, object value) => typeof(player_movement).GetField(field).SetValue(movement, value);

    public static void Run(string line)
    {
        // An empty or blank line leaves no words, so FirstOrDefault gives null and the null case
        // below ignores it.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "wait":
                // Seconds become whole frames of 0.02 s, rounded so that float error neither adds
                // a frame nor drops one: "wait 4.1" runs 205 frames.
                for (var frames = Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--)
                    Frame();
                break;
            case "click":
                // The point is in GUI coordinates and lasts one frame. Press clears it on the
                // first button it falls in, so one click presses at most one button.
                Engine.click = new Vector2(Number(words[1]), Number(words[2]));
                Frame();
                break;
            case "swipe":
                // Every swipe starts at the screen centre, (400, 240), and takes three frames;
                // "swipe 0 100" moves to (400, 340), and the Moved and Ended frames share that end
                // point.
                var start = new Vector2(Screen.width / 2, Screen.height / 2);
                var end = new Vector2(start.x + Number(words[1]), start.y + Number(words[2]));
                TouchFrame(TouchPhase.Began, start);
                TouchFrame(TouchPhase.Moved, end);
                TouchFrame(TouchPhase.Ended, end);
                break;
            case "key":
                // Case is ignored, so "key escape" gives KeyCode.Escape; an unknown name makes
                // Enum.Parse throw, and nothing here catches it.
                Engine.key = Enum.Parse<KeyCode>(words[1], true);
                Frame();
                break;
            case "hit":
                // The struck object is new: it joins the scene and carries the word as both its
                // name and its tag. Only the player's scripts hear the collision, and no frame
                // runs.
                Engine.Collide(player, new GameObject(words[1]) { tag = words[1] }.transform);
                break;
            case "button":
                // Takes the first script, in scene order and counting inactive objects, that has a
                // public method of that name. "button Mission1 2" calls Mission1(2), and no
                // argument is passed when none is given. The frame after the call lets a level
                // request take effect.
                var script = Engine.scene.SelectMany(obj => obj.GetComponents<MonoBehaviour>()).First(script => script.GetType().GetMethod(words[1]) != null);
                script.GetType().GetMethod(words[1]).Invoke(script, words.Length > 2 ? [int.Parse(words[2])] : null);
                Frame();
                break;
            case "show":
                Show();
                break;
            case null:
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void TouchFrame(TouchPhase phase, Vector2 position)
    {
        Engine.touch = new Touch { phase = phase, position = position };
        Frame();
    }

    // When a script asks for a level, it is loaded after the frame.
    static void Frame()
    {
        Engine.Frame();
        if (Application.levelRequested is int next)
            Load(next);
    }

    static void Show()
    {
        Console.WriteLine("--- screen, level " + level + " ---");
        foreach (var drawn in Engine.screen)
            Console.WriteLine(drawn);
        Console.WriteLine("--- objects ---");
        foreach (var obj in Engine.scene)
            Console.WriteLine((obj.name + (obj.active ? " on " : " off ") + obj.transform.position + " " + obj.GetComponent<Animation>()?.playing).TrimEnd());
        if (level > 0)
            Console.WriteLine("player velocity " + player.GetComponent<Rigidbody>().velocity);
        Console.WriteLine("---");
    }
}
