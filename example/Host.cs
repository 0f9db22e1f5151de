// The Unity player's part: builds each scene, runs its frames and feeds it the steps' touches and collisions.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Host runs the game headless: Main loads scene 0, applies each step, and prints every active
/// object after each step. A step is a collision ("hit:tag"), a button press (a public method name
/// declared on Butonlar), or a frame count, optionally after "left:" or "right:". The Load handler
/// registered in the static constructor rebuilds the scene list whenever the game's scripts call
/// SceneManager.LoadScene.
/// </summary>
public static class Host
{
    /// <summary>
    /// Index last passed to Load; the tests read it to see which scene the game switched to.
    /// </summary>
    public static int scene;
    public static bool quit;

    /// <summary>
    /// Load is hooked to SceneManager.loading, so a LoadScene call from a script clears and
    /// rebuilds the scene at once, inside the step that made the call.
    /// </summary>
    static Host()
    {
        SceneManager.loading += Load;
        Application.quitting += () => quit = true;
    }

    public static void Main(params string[] steps)
    {
        // Reset on every call because the field is static and keeps its value from a previous run.
        quit = false;
        Load(0);
        foreach (string step in steps)
        {
            Step(step);
            // Checked after the step, so the rest of the steps are skipped: Main("oyunukapa",
            // "playBtn") returns before "playBtn" runs and leaves scene at 0.
            if (quit)
            {
                Console.WriteLine(step + ": Application.Quit");
                return;
            }
            Console.WriteLine($"{step} (scene {scene})");
            foreach (GameObject go in GameObject.Scene.FindAll(g => g.activeSelf))
                Console.WriteLine($"  {go.name} {go.transform.position} {go.GetComponent<Text>()?.text}");
        }
    }

    public static void Step(string step)
    {
        string[] parts = step.Split(':');
        Butonlar buttons = GameObject.Find("Buttons")?.GetComponent<Butonlar>();
        // Matches the whole step text, so a step containing a colon never names a button; the
        // result is null when no such method exists.
        MethodInfo press = typeof(Butonlar).GetMethod(step, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (parts[0] == "hit")
        {
            // The temporary object exists only for this message and is removed right after the
            // player's handlers have run.
            GameObject thing = new GameObject(parts[1]) { tag = parts[1] };
            GameObject.FindGameObjectWithTag("Player")?.SendMessage("OnCollisionEnter", new Collision { collider = thing.AddComponent<Collider>() });
            GameObject.Destroy(thing);
        }
        else if (buttons != null && press != null)
        {
            // In scene 1 Load creates no "Buttons" object, so button names are ignored there and
            // fall through to the next test.
            press.Invoke(buttons, null);
        }
        else if (int.TryParse(parts[^1], out int frames))
        {
            if (parts[0] == "left" || parts[0] == "right")
                Input.touches = new[] { new Touch { position = new Vector2 { x = parts[0] == "left" ? 150 : 930, y = 150 }, phase = TouchPhase.Stationary } };
            for (int i = 0; i < frames; i++)
                GameObject.Frame();
            // The touch lasts only for this step's frames.
            Input.touches = [];
        }
    }

    static void Load(int index)
    {
        scene = index;
        // Clearing drops every object, including the collision object, when a scene loads during a
        // step.
        GameObject.Scene.Clear();
        if (index == 1)
            Run();
        else
            new GameObject("Buttons").AddComponent<Butonlar>();
        // Scene 0 gets a HighScore label and scenes 3 and 4 get YourScore plus a HighScore label;
        // scene 2 has only the buttons.
        if (index == 0)
            Label("HighScore").gameObject.AddComponent<justhscore>();
        if (index > 2)
        {
            Label("YourScore").gameObject.AddComponent<score>();
            Label("HighScore");
        }
        // This one frame runs Start on the new scripts, so a new run already counts one frame.
        GameObject.Frame();
    }

    static void Run()
    {
        Label("ScoreText");
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 1.82f, 0);
        Movement movement = player.AddComponent<Movement>();
        movement.LeftUIButton = new RectTransform { rect = new Rect(0, 0, 300, 300) };
        movement.RightUIButton = new RectTransform { rect = new Rect(780, 0, 300, 300) };
        CollisionDetect detect = player.AddComponent<CollisionDetect>();
        detect.movement = movement;
        detect.player = player;
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 5, -8);
        camera.AddComponent<PlayerFollow>().PlayerTransform = player.transform;
        new GameObject("TileManager").AddComponent<TileManager>().tilePrefabs = new[] { Prefab("Tile0"), Prefab("Tile1"), Prefab("Tile2") };
    }

    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Prefab(string name)
    {
        GameObject tile = new GameObject(name);
        // Destroy here only takes the tile out of the scene list, so it is never updated but stays
        // available as a template for Instantiate.
        GameObject.Destroy(tile);
        return tile;
    }
}
