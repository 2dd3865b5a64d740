// The host's part for the engine stand-in: builds the game's scenes in code, runs frames and passes
// typed input to the scripts, one command a line on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the engine from text commands: Main prints what Start returns, then reads one line at a
/// time and prints what Run returns, until input ends or a frame sets Engine.quit. Run turns a
/// command into engine input (a click at a button's centre, a released key, a queued contact, a
/// moved object) or into a report, then runs its frames through Frames. Frames prints each scene
/// load, then the labels and buttons left on screen. Build is handed to Engine.Start; it lays out
/// scene 0 as the menu and every other index as the same level, and links each script to the
/// objects it acts on.
/// </summary>
public static class Game
{
    /// <summary>
    /// One frame lasts 1/50 s, and wait uses this to turn seconds into frames, so wait 1 runs 50
    /// frames.
    /// </summary>
    const int FramesPerSecond = 50;

    public static void Main()
    {
        Console.WriteLine(Start());
        string line;
        // Reading stops at the end of input, or once a frame has called Application.Quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    /// <summary>Loads scene 0 and runs a frame; returns what that printed.</summary>
    public static string Start()
    {
        Engine.Start(Build);
        return Frames(1);
    }

    /// <summary>Carries out one command and runs its frames; returns what that printed.</summary>
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = "";
        // Every command runs at least one frame, because clicks, keys and queued contacts only
        // take effect inside Engine.Frame.
        int frames = 1;
        switch (words.FirstOrDefault())
        {
            case "click":
                string text = string.Join(" ", words.Skip(1));
                // Only buttons drawn in the last frame count: they must be on screen and have
                // exactly this text, and the first match is clicked at its centre.
                Drawn button = Engine.drawn.FirstOrDefault(d => d.button && d.text == text && OnScreen(d.rect));
                if (button == null)
                    said = "no button " + text + " on screen\n";
                else
                    Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
                break;
            case "key":
                // An unknown key name throws from Enum.Parse, and a missing word throws from the
                // array index.
                Engine.KeyUp(Enum.Parse<KeyCode>(words[1]));
                break;
            case "enter":
            case "stay":
            case "exit":
            case "collide":
                // Both names are looked up before the check, so each missing one is reported.
                GameObject a = Find(words[1], ref said), b = Find(words[2], ref said);
                // The first word is capitalised and prefixed, so enter becomes OnTriggerEnter;
                // collide always sends OnCollisionStay.
                if (a != null && b != null)
                    Engine.Contact(words[0] == "collide" ? "OnCollisionStay"
                        : "OnTrigger" + char.ToUpper(words[0][0]) + words[0].Substring(1), a, b);
                break;
            case "put":
                GameObject put = Find(words[1], ref said);
                if (put != null)
                    put.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                break;
            case "wait":
                // The result is rounded to whole frames, so wait 0.02 runs one frame.
                frames = (int)Math.Round(Number(words[1]) * FramesPerSecond);
                break;
            case "show":
                GameObject shown = Find(words[1], ref said);
                if (shown != null)
                    said = shown.name + " at " + Show(shown.transform.position) + ", turned "
                        + Show(shown.transform.localRotation.eulerAngles) + "\n";
                break;
            default:
                said = "unknown command: " + line + "\n";
                break;
        }
        return said + Frames(frames);
    }

    static GameObject Find(string name, ref string said)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
            said += "no object named " + name + "\n";
        return found;
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// Adding 0f turns a negative zero into a positive zero.
    /// </summary>
    static string Show(Vector3 v) =>
        string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", v.x + 0f, v.y + 0f, v.z + 0f);

    /// <summary>
    /// Tests for overlap with the rectangle from 0,0 to Screen.width,Screen.height. A rect that
    /// only touches an edge, such as one at x = 1024 on a 1024-wide screen, counts as off screen.
    /// </summary>
    static bool OnScreen(Rect r) =>
        r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0;

    /// <summary>Runs frames of 1/50 s; a scene loaded after a frame runs a frame of its own.</summary>
    static string Frames(int count)
    {
        string said = "";
        // Engine.Frame returns the scene it loaded, or -1. After a load, the inner loop runs one
        // more frame so that the new scene's scripts start and draw, and it prints each load.
        for (int i = 0; i < count && !Engine.quit; i++)
            for (int level; (level = Engine.Frame(1f / FramesPerSecond)) >= 0; )
                said += "loaded scene " + level + "\n";
        if (Engine.quit)
            return said + "quit";
        // Buttons appear in brackets and labels bare, in the order they were drawn, for example
        // Coins: 7 | [Start game].
        return said + string.Join(" | ", Engine.drawn.Where(d => OnScreen(d.rect)).Select(d => d.button ? "[" + d.text + "]" : d.text));
    }

    /// <summary>Scene 0 is the menu; scenes 1 to 7 are the one example level.</summary>
    static void Build(int scene)
    {
        if (scene == 0)
        {
            Menu menu = new GameObject("Menu").AddComponent<Menu>();
            menu.fon = Art("fon");
            menu.maxl = Art("maxl");
            menu.maxbig = Art("maxbig");
            menu.textureToDisplay = Art("lock");
            return;
        }
        GameObject player = Piece("Player");
        player.tag = "Player";
        Getcois getcois = player.AddComponent<Getcois>();
        getcois.heart = Art("heart");
        // The Platform starts at 5, 2, 5. A test expects a Pult2 contact to move it to the origin.
        getcois.gameObjec = Piece("Platform", 5, 2, 5);
        player.AddComponent<AntiSleep>();
        // Three objects share the name Coin, and GameObject.Find returns the first one in
        // Engine.objects.
        foreach (string name in new[] { "Coin", "Coin", "Coin", "Ship", "heart", "Ends" + scene, "Pult2", "Door1", "Boxx" })
            Piece(name);

        Piece("Crystal1", 1, 0, 1).AddComponent<Cr1>();
        Piece("Crystal2", 2, 0, 1).AddComponent<Cr2>();
        Piece("Crystal3", 3, 0, 1).AddComponent<Cr3>();
        Piece("Crystal4", 4, 0, 1).AddComponent<Cr4>();
        Piece("Crystal5", 5, 0, 1).AddComponent<Cr5>();
        for (int i = 0; i < 5; i++)
            Piece("Crystal");

        Piece("DoorTrigger").AddComponent<Activate>();
        // Scripts get their targets through fields set here, before any frame runs their Start.
        Piece("Box", 3, 0, 3).AddComponent<BoxMove>().dvig = player;

        GameObject plate = Piece("Plate", 0, 0.06f, 4);
        plate.AddComponent<Puzzle>();
        Piece("Gate", 0, 0, 5).AddComponent<Puzzle1>().plu1 = plate;
        Piece("Downplate", 0, 0.06f, 6).AddComponent<Downbox>();

        GameObject turner = Piece("Turner", 6, 0, 0), turner2 = Piece("Turner2", 7, 0, 0);
        Piece("Pad", 6, 0, 1).AddComponent<Qs1>().pl1 = turner;
        Piece("SmallPad", 7, 0, 1).AddComponent<Smaller>().obj = turner2;
        OpenDoor door = Piece("Door2", 8, 0, 0).AddComponent<OpenDoor>();
        door.ob1 = turner;
        door.ob2 = turner2;

        Piece("Spinner", 9, 1, 0).AddComponent<Rotation>();
        Piece("Spinner2", 9, 1, 2).AddComponent<Rotation2>();
    }

    /// <summary>A scene object with a Collider, so that it can take part in contacts.</summary>
    static GameObject Piece(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject piece = new GameObject(name);
        // The Player is built here too, so every contact partner has a Collider to hand over.
        piece.AddComponent<Collider>();
        piece.transform.position = new Vector3(x, y, z);
        return piece;
    }

    /// <summary>
    /// The GUI records a texture by its name, which is why the output shows lock or maxl.
    /// </summary>
    static Texture Art(string name) => new Texture { name = name };
}
