/*
 * Runs the game's scripts as a console program by acting as the engine: each scene load rebuilds
 * that scene's objects and sends Start to them, and each typed line advances time, fires a
 * trigger, prints the scene or clicks a button. The static constructor hooks Build to
 * SceneManager.sceneLoaded, so both Open and any script that loads a scene end in Build, which
 * refills Objects. Do, Click and Show all read Objects, so they see only the most recently built
 * scene. Main reads console lines until input ends or Application.quitting sets Quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It builds each scene's objects in code when the scene loads,
/// calls Start, Update and OnTriggerEnter, and turns typed words into button clicks.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds of one frame; 1/64 adds up exactly in binary.
    /// </summary>
    public const float FrameTime = 1f / 64f;

    /// <summary>
    /// The objects of the loaded scene, in the order they were built.
    /// </summary>
    public static readonly List<GameObject> Objects = new List<GameObject>();

    /// <summary>
    /// Set by the Application.quitting handler; Main stops reading lines once it is true, and
    /// nothing in this class clears it.
    /// </summary>
    public static bool Quit;

    static Program()
    {
        // A static constructor runs before any member of Program is first used, so every scene
        // load, including one started by a script from a button method, rebuilds the scene through
        // Build.
        SceneManager.sceneLoaded += Build;
        Application.quitting += () => Quit = true;
    }

    public static void Main()
    {
        Open("main");
        string line;
        // Quit is checked before each read, so a button that quits ends the loop without waiting
        // for another line; ReadLine gives null at the end of input.
        while (!Quit && (line = Console.ReadLine()) != null) {
            try {
                Do(line);
            }
            catch (Exception e) {
                // A failing command, such as an unknown button, a missing object or a 'wait'
                // without a number, is printed as the exception's type and message, and the loop
                // goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    public static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    /// <summary>
    /// wait SECONDS, enter NAME, show, or the name of a button.
    /// </summary>
    public static void Do(string line)
    {
        // RemoveEmptyEntries lets words be split by several spaces, and a blank line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) {
            return;
        }
        if (words[0] == "wait") {
            // Every simulated frame lasts exactly FrameTime, so scripts that add Time.deltaTime
            // count in whole steps of 1/64 second.
            Time.deltaTime = FrameTime;
            // The frame count is the seconds divided by FrameTime, truncated: 'wait 1' runs 64
            // frames, 'wait 3' runs 192, and 'wait 0.01' gives 0.64, so no frame at all.
            for (int frame = (int)(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); frame > 0; frame--) {
                // The snapshot keeps the loop valid when an Update loads another scene, which
                // clears and refills Objects; the old objects left in the snapshot still get
                // Update in that frame.
                foreach (GameObject o in Objects.ToArray()) {
                    // Only the object's own active flag is checked; a component's enabled flag is
                    // not consulted before its Update is called.
                    if (o.activeSelf) {
                        o.SendMessage("Update");
                    }
                }
            }
        }
        else if (words[0] == "enter") {
            // Find sees only active objects, so entering an object that is hidden throws here.
            GameObject o = GameObject.Find(words[1]) ?? throw new ArgumentException("no active object " + words[1]);
            o.SendMessage("OnTriggerEnter");
        }
        else if (words[0] == "show") {
            Show();
        }
        else {
            // Any other first word is taken as a button name; further words on the line are
            // ignored.
            Click(words[0]);
        }
    }

    /// <summary>
    /// Calls the public method of that name on a component of an active object.
    /// </summary>
    static void Click(string button)
    {
        // Active objects are searched in build order and each one's scripts in the order they were
        // added; the first match wins, so a name declared on two scripts reaches only the first.
        // DeclaredOnly keeps inherited public methods such as ToString from counting as buttons.
        foreach (GameObject o in Objects.Where(o => o.activeSelf).ToArray()) {
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>()) {
                MethodInfo method = script.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null) {
                    // DoNotWrapExceptions lets the script's own exception reach Main instead of a
                    // TargetInvocationException.
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
        // Also reached when the only script declaring the name sits on an inactive object.
        throw new ArgumentException("no button " + button);
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject o in Objects.Where(o => o.activeSelf)) {
            // Each line holds the name, then the Text when there is one, the Player's world
            // position, and the first Behaviour's type when that one is disabled.
            string line = "  " + o.name;
            Text text = o.GetComponent<Text>();
            if (text != null) {
                line += ": " + text.text;
            }
            if (o.name == "Player") {
                Vector3 p = o.transform.position;
                // InvariantCulture keeps a dot as the decimal mark whatever the machine's culture.
                line += string.Format(CultureInfo.InvariantCulture, " at ({0}, {1}, {2})", p.x, p.y, p.z);
            }
            Behaviour behaviour = o.GetComponent<Behaviour>();
            // Only the first Behaviour added is checked; on Terrain and MainControls that is the
            // Terrain and the Canvas the hint view switches off.
            if (behaviour != null && !behaviour.enabled) {
                line += " (" + behaviour.GetType().Name + " off)";
            }
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Every scene object has to be made here to be listed in Objects; one made inactive gets no
    /// Start, Update or click, and Find misses it until a script activates it.
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        Objects.Add(o);
        return o;
    }

    /// <summary>
    /// Creates the loaded scene's objects with the components and references the scripts use, then
    /// calls Start on the active ones.
    /// </summary>
    static void Build(Scene scene, LoadSceneMode mode)
    {
        // This runs before Objects is cleared, so it still sees the previous scene: a
        // LoadingScreen activated just before the load is reported.
        if (Objects.Any(o => o.name == "LoadingScreen" && o.activeSelf)) {
            Console.WriteLine("LoadingScreen shown while " + scene.name + " loads");
        }
        Objects.Clear();
        // Every scene gets NavScript and AdmobInter, so menu and ad buttons can be clicked in any
        // scene.
        GameObject events = Make("EventSystem");
        NavScript nav = events.AddComponent<NavScript>();
        events.AddComponent<AdmobInter>();
        if (scene.name.StartsWith("levels_")) {
            nav.loadingScreen = Make("LoadingScreen", false);
        }
        else if (scene.name == "scores") {
            foreach (string size in new[] { "small", "medium", "large" }) {
                foreach (string theme in new[] { "Sand", "Wood", "Stone", "Chainlink", "Planet", "Banditcamp" }) {
                    Make(size + theme + "Score").AddComponent<Text>();
                }
            }
            events.AddComponent<GetScores>();
        }
        else if (scene.name != "main") {
            GameManagement game = events.AddComponent<GameManagement>();
            game.pauseMenu = Make("PauseMenu", false);
            // The pause time is written into the Text on the PauseMenu object itself.
            game.timeText = game.pauseMenu.AddComponent<Text>();
            game.pauseButton = Make("PauseButton");
            game.closeHintButton = Make("CloseHintButton", false);
            game.TopCamera = Make("TopCamera", false).AddComponent<Camera>();
            game.mainControls = Make("MainControls");
            game.mainControls.AddComponent<Canvas>();
            game.player = Make("Player");
            game.player.AddComponent<RandomPlayerPosition>().player = game.player;
            game.playerMarker = Make("PlayerMarker", false);
            // Parented, the marker's world position is the player's plus its own offset, so it
            // moves with the player.
            game.playerMarker.transform.parent = game.player.transform;
            game.loadDialog = Make("LoadDialog", false);
            game.terrain = Make("Terrain");
            game.terrain.AddComponent<Terrain>();
            // The sand levels have only the terrain under the maze.
            if (!scene.name.EndsWith("_sand")) {
                game.floor = Make("Floor");
            }
            EndLevel end = Make("End").AddComponent<EndLevel>();
            end.endLevelMenu = Make("EndLevelMenu", false);
            end.timeText = end.endLevelMenu.AddComponent<Text>();
            Make("MapHint").AddComponent<MapHint>();
            SecretDoor door = Make("SecretDoor").AddComponent<SecretDoor>();
            // The animator and the sound sit on the door's own object, so their log lines carry
            // the name SecretDoor.
            door.animator = door.gameObject.AddComponent<Animator>();
            door.doorSound = door.gameObject.AddComponent<AudioSource>();
        }
        // Start is sent only after the whole scene exists, so any Start can rely on every other
        // object, such as the 18 score labels; objects built inactive get no Start.
        foreach (GameObject o in Objects.ToArray()) {
            if (o.activeSelf) {
                o.SendMessage("Start");
            }
        }
    }
}
