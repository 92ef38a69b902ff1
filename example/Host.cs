// The host: does the Unity engine's part for Bubble Jump on the engine stand-in. It builds the scenes
// "MainMenu" and "Gameplay" in code, starts at the main menu and reads one command a line from stdin.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text commands: each command either runs frames, calls a script method by
/// name, holds the mouse for one frame, fakes a contact between two objects, or prints state.
/// </summary>
public static class Host
{
    /// <summary>
    /// Input ends when Console.ReadLine returns null at the end of stdin, or when a script calls
    /// Application.Quit.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        // Application.quit is tested before the read, so once a command quits, no further line is
        // read.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }//end main

    //loads the main menu and shows its first frame, as the engine does before it takes any input
    public static void Start()
    {
        // The delegate must be set before the first LoadScene, because LoadScene calls build with
        // the scene name to create the objects.
        SceneManager.build = Build;
        SceneManager.LoadScene("MainMenu");
        // This frame sends Awake and then Start to every active object that has not yet woken, and
        // only after that does it run FixedUpdate and Update.
        PlayerLoop.Frame();
    }//end start

    //frames N, press METHOD, tap X Y, touch A B, show, show NAME
    public static void Run(string line)
    {
        // Only the first space splits off the command. For example, "tap 540 960" gives words
        // ["tap", "540 960"], rest "540 960" and two ["540", "960"]. A doubled inner space yields
        // three parts, so tap and touch fall through to "unknown command".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        string[] two = rest.Split(' ');
        // A count that does not parse also ends in "unknown command". A count of zero or below
        // runs no frame, and the loop stops early if a frame quits.
        if (words[0] == "frames" && int.TryParse(rest, out int count))
        {
            for (int i = 0; i < count && !Application.quit; i++)
            {
                PlayerLoop.Frame();
            }
        }
        else if (words[0] == "press" && rest != "")
        {
            bool found = false;
            // The list is copied first because a handler that makes a GameObject adds it to
            // SceneManager.objects, which would break a live enumeration.
            foreach (GameObject g in SceneManager.objects.ToArray())
            {
                // Every object is asked, so every script that has the method runs, not just the
                // first. found stays true once any script had it.
                found |= g.SendMessage(rest);
            }
            if (!found)
            {
                Console.WriteLine("no script has " + rest);
            }
            else if (!Application.quit)
            {
                // The pressed method runs outside a frame. The frame that follows holds the mouse
                // at its last position with pointerOverUI true, so a script checking
                // IsPointerOverGameObject sees a UI click and not a tap in the game.
                Frame(Input.mousePosition, true);
            }
        }
        else if (words[0] == "tap" && two.Length == 2 && float.TryParse(two[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(two[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
        {
            Frame(new Vector3(x, y, 0), false);
        }
        else if (words[0] == "touch" && two.Length == 2)
        {
            // The names are split on single spaces, so this command cannot reach names that
            // contain a space, such as "Main Camera".
            Touch(two[0], two[1]);
        }
        else if (words[0] == "show")
        {
            // With no name given, this prints the scene and clock and the two saved values. A
            // missing key reads as 0.
            Console.WriteLine(rest == "" ? $"scene={SceneManager.current} time={F(Time.time)} timeScale={F(Time.timeScale)} "
                + $"Music={PlayerPrefs.GetInt("Music")} Highscore={F(PlayerPrefs.GetFloat("Highscore"))}" : Show(rest));
        }
        else
        {
            Console.WriteLine("unknown command: " + line);
        }
    }//end run

    //one frame with the mouse held at a pixel, over the UI or not
    private static void Frame(Vector3 mouse, bool overUI)
    {
        // Only mousePosition outlives the frame: the held button and the UI flag are cleared
        // afterwards, so later frames see the mouse released.
        Input.mousePosition = mouse;
        Input.mouseHeld = true;
        EventSystem.current.pointerOverUI = overUI;
        PlayerLoop.Frame();
        Input.mouseHeld = false;
        EventSystem.current.pointerOverUI = false;
    }//end frame

    private static void Touch(string nameA, string nameB)
    {
        // Find returns the first object with that name in creation order. Because Build makes two
        // objects named "QuitButton" in Gameplay, the one wired as resumeButton's neighbour
        // (GameplayController's) comes second and is never found.
        GameObject a = GameObject.Find(nameA), b = GameObject.Find(nameB);
        if (a == null || b == null)
        {
            Console.WriteLine("no object " + (a == null ? nameA : nameB));
            return;
        }
        Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
        // A contact with an inactive object, or with a missing or disabled collider, is dropped
        // without any output.
        if (!a.activeSelf || !b.activeSelf || colliderA == null || colliderB == null || !colliderA.enabled || !colliderB.enabled)
        {
            return;
        }
        // One trigger on either side makes the contact a trigger for both. Each object hears of
        // the other's collider, a first and b second, and no frame runs here.
        if (colliderA.isTrigger || colliderB.isTrigger)
        {
            a.SendMessage("OnTriggerEnter", colliderB);
            b.SendMessage("OnTriggerEnter", colliderA);
        }
        else
        {
            a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
            b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
        }
    }//end touch

    private static string Show(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null)
        {
            return "no object " + name;
        }
        // Parts are appended only for the components present. A Player after one frame with no
        // force, for example, shows "Player active=True pos=(0.00, 0.00, 0.00) scale=(1.00, 1.00,
        // 1.00) collider=True velocity=(0.00, 0.00, 0.00) animator=True".
        string line = $"{name} active={g.activeSelf} pos={V(g.transform.position)} scale={V(g.transform.localScale)}";
        Text text = g.GetComponent<Text>();
        Image image = g.GetComponent<Image>();
        SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
        Collider collider = g.GetComponent<Collider>();
        Rigidbody body = g.GetComponent<Rigidbody>();
        AudioSource audio = g.GetComponent<AudioSource>();
        Animator animator = g.GetComponent<Animator>();
        line += text != null ? " text=" + text.text : "";
        // With no sprite set, the null-conditional leaves "sprite=" with nothing after it.
        line += image != null ? $" fill={F(image.fillAmount)} sprite={image.sprite?.name}" : "";
        line += sprite != null ? $" visible={sprite.enabled} flipX={sprite.flipX}" : "";
        line += collider != null ? " collider=" + collider.enabled : "";
        line += body != null ? " velocity=" + V(body.velocity) : "";
        line += audio != null ? " playing=" + audio.isPlaying : "";
        line += animator != null ? " animator=" + animator.enabled : "";
        return line;
    }//end show

    /// <summary>
    /// Values are rounded to two places in the invariant culture. One frame at timeScale 1 advances
    /// time by 1/60, which prints as "0.02".
    /// </summary>
    private static string F(float f) => f.ToString("0.00", CultureInfo.InvariantCulture);
    private static string V(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";

    //the scenes, as the engine's loader would make them from the scene files
    private static void Build(string scene)
    {
        // Both scenes share the camera at z -10, the playing music source and the EventSystem.
        // Play prints its line before LoadScene prints the scene line.
        GameObject camera = Make("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        AudioSource music = Make("Music").AddComponent<AudioSource>();
        music.clip = Clip("music");
        music.Play();
        Wire(music.gameObject.AddComponent<AudioController>(), "BGMusic", music);
        Make("EventSystem");
        // Any name other than "MainMenu" builds the gameplay scene.
        if (scene == "MainMenu")
        {
            Button musicButton = MakeButton("MusicButton");
            // The button starts on the "on" sprite, which is element 1 of musicOnOff, while
            // element 0 is "off".
            musicButton.image.sprite = new Sprite { name = "on" };
            Wire(Make("MainMenuController").AddComponent<MainMenuController>(), "startGameButton", MakeButton("StartButton"),
                "Ibutton", MakeButton("InstructionsButton"), "quitGameButton", MakeButton("QuitButton"), "musicButton", musicButton,
                "highscoreText", Make("HighscoreText").AddComponent<Text>(), "highscorePanel", Make("HighscorePanel", null, false),
                "introductionPanel", Make("IntroductionPanel", null, false), "clickClip", Clip("click"),
                "musicOnOff", new[] { new Sprite { name = "off" }, new Sprite { name = "on" } });
            return;
        }
        // CameraScript and all six background layers exist only in the gameplay scene.
        camera.AddComponent<CameraScript>();
        Background(1).AddComponent<BackgroundShifter>();
        Background(2).AddComponent<BackgroundShifterLayer2>();
        Background(3).AddComponent<BackgroundShifterLayer3>();
        Background(4).AddComponent<BackgroundShifterLayer4>();
        Background(5).AddComponent<BackgroundShifterLayer5>();
        Background(6).AddComponent<BackgroundShifterLayer6>();

        GameObject player = Make("Player");
        Rigidbody body = player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        player.AddComponent<Animator>();
        GameObject shield = Make("PlayerShield");
        shield.AddComponent<Shield>();
        // The same panel and pause button objects are wired into both GameplayController and
        // Player.
        GameObject gameoverPanel = Make("GameOverPanel");
        Button pauseButton = MakeButton("PauseButton");
        // The controller is built before the player so that Player's gmpController field can point
        // at it.
        GameplayController controller = Wire(Make("GameplayController").AddComponent<GameplayController>(),
            "pauseGamePanel", Make("PausePanel"), "gameoverPanel", gameoverPanel, "resumeButton", MakeButton("ResumeButton"),
            "pauseButton", pauseButton, "restartButton", MakeButton("RestartButton"), "mainMenuButton", MakeButton("MainMenuButton"),
            "quitButton", MakeButton("QuitButton"), "clickClip", Clip("click"), "underWaterBloop", Clip("bloop"), "underWaterBloop2", Clip("bloop2"));
        Wire(player.AddComponent<Player>(), "oxygenBar", Make("OxygenBar").AddComponent<Image>(), "scoreText", Make("Score").AddComponent<Text>(),
            "gameoverPanel", gameoverPanel, "shield", shield, "pauseGameButton", pauseButton, "gmpController", controller,
            "biteClip", Clip("bite"), "breatheClip", Clip("breathe"), "shieldClip", Clip("shield"));
        Wire(Make("ForceController").AddComponent<ForceController>(), "player", player, "clickedWave", Make("ClickedWave", null, false),
            "playerRigidbody", body, "inGameClick", Clip("tap"));
        Wire(Wall("Bottom").AddComponent<BottomCollider>(), "player", body);
        Wire(Wall("Left").AddComponent<LeftCollider>(), "player", body);
        Wire(Wall("Right").AddComponent<RightCollider>(), "player", body);
        Wire(Wall("Top").AddComponent<TopCollider>(), "player", body);

        // For Wire, the collector's list alternates between a field name and the object to set it
        // to.
        GameObject collector = Wall("Collector");
        collector.GetComponent<Collider>().isTrigger = true;
        List<object> pickups = new List<object>();
        for (int i = 1; i <= 6; i++)
        {
            // The six hazards start inactive, so they get Awake and Start only in the first frame
            // after something activates them.
            GameObject deadly = MakeSprite("Deadly" + i, "Deadly", false);
            pickups.AddRange(new object[] { "deadly" + i, deadly });
            Wire(deadly.AddComponent<DeadlyMover>(), "player", body);
        }
        for (int i = 1; i <= 3; i++)
        {
            GameObject oxygen = MakeSprite("Oxygen" + i, "Oxygen", false);
            oxygen.GetComponent<Collider>().isTrigger = true;
            // "oksijen" matches the field names of BackgorundCollector, spelled as they stand.
            pickups.AddRange(new object[] { "oksijen" + i, oxygen });
        }
        Wire(collector.AddComponent<BackgorundCollector>(), pickups.ToArray());
        // The shield bubble is the only pickup made active and owned by no script field.
        MakeSprite("ShieldBubble", "Shield", true).GetComponent<Collider>().isTrigger = true;
        Wall("Particle").tag = "Particle";
        Wall("Activator1").tag = "activator1";
        Wall("Activator2").tag = "activator2";
    }//end build

    private static GameObject Make(string name, string tag = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        // The constructor has already added the object to SceneManager.objects, so even an
        // inactive object can be found by name.
        g.tag = tag;
        g.SetActive(active);
        return g;
    }//end make

    private static GameObject Wall(string name)
    {
        GameObject g = Make(name);
        g.AddComponent<BoxCollider>();
        return g;
    }//end wall

    private static GameObject MakeSprite(string name, string tag, bool active)
    {
        GameObject g = Make(name, tag, active);
        g.AddComponent<SpriteRenderer>();
        g.AddComponent<BoxCollider>();
        return g;
    }//end sprite

    //tag BG, a placeholder sprite 4 by 10 units, and the scaler
    private static GameObject Background(int number)
    {
        GameObject g = MakeSprite("Background" + number, "BG", true);
        // The size is set on the sprite's bounds, where the BGScaler added next can read it.
        g.GetComponent<SpriteRenderer>().sprite = new Sprite { name = "background", bounds = new Bounds { size = new Vector3(4, 10, 0) } };
        g.AddComponent<BGScaler>();
        return g;
    }//end background

    private static Button MakeButton(string name)
    {
        GameObject g = Make(name);
        g.AddComponent<Image>();
        // Image goes on first so that Button.image, which looks it up on the same object, is not
        // null.
        return g.AddComponent<Button>();
    }//end button

    private static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }//end clip

    //sets [SerializeField] fields by name, as the scene files do
    private static T Wire<T>(T script, params object[] fields)
    {
        // Names are looked up as non-public instance fields of T. An unknown name makes GetField
        // return null, and SetValue then throws.
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(script, fields[i + 1]);
        }
        return script;
    }//end wire
}//end class
