// The host's part: lays out in code the objects that the game's scene holds, and plays them from typed commands.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        Load();
        System.Console.WriteLine(Run("wait"));
        string line;
        while (!Application.quitting && (line = System.Console.ReadLine()) != null)
        {
            System.Console.WriteLine(Run(line));
        }
    }

    // The scene, in the order the frame visits it: the Game Manager first, so that its menu holds the spawners back.
    public static void Load()
    {
        Engine.Clear();
        var manager = new GameObject("Game Manager");
        var score = manager.AddComponent<ScoreScript>();
        var menu = manager.AddComponent<MenuController>();
        var audio = new GameObject("AudioPlayer").AddComponent<AudioExtraPlayer>();
        audio.rainCollectSound = Make("Rain Collect Sound", 0, 0, audio.gameObject).AddComponent<AudioSource>();
        audio.plantCollectSound = Make("Plant Collect Sound", 0, 0, audio.gameObject).AddComponent<AudioSource>();
        audio.stageSound = Make("Stage Sound", 0, 0, audio.gameObject).AddComponent<AudioSource>();

        menu.player = score.player = Make("Player", 0, -0.3f);
        menu.player.tag = "Player";
        menu.playerRB = menu.player.AddComponent<Rigidbody2D>();
        Box(menu.player, 0.5f, 0.5f);
        var movement = menu.player.AddComponent<PlayerMovementScript>();
        movement.playerRB = menu.playerRB;
        movement.boundaryIndicator = Make("Boundary Indicator", 8, 0);
        movement.movementParticles = score.playerParticles = Make("Movement Particles", 0, -0.5f);
        var planter = menu.player.AddComponent<Planter>();
        planter.plant = Prefab("Plant");
        planter.plant.AddComponent<PlantBehavior>();
        planter.plant.AddComponent<Animator>();
        Box(planter.plant, 0.5f, 0.5f).isTrigger = true;
        planter.Failureparticles = Prefab("Failure Particles");
        planter.Failureparticles.AddComponent<DestroyIn1seconds>();
        var destroyedParticles = Prefab("Destroyed Particles");
        score.destroyedParticles = destroyedParticles.AddComponent<ParticleSystem>();
        destroyedParticles.AddComponent<Destroyin5seconds>();
        Box(Make("Ground", 0, -1), 20, 1).gameObject.tag = "Ground";
        menu.pin = Make("Pin", 0, -0.3f);

        var drop = Prefab("Rain Drop");
        drop.AddComponent<Rigidbody2D>().velocity = new Vector3(0, -4);
        Box(drop, 0.2f, 0.2f).isTrigger = true;
        Box(drop, 0.2f, 0.2f);
        var splash = Prefab("Splash");
        splash.AddComponent<DestroyIn1seconds>();
        drop.AddComponent<RainScript>().rainSplashEffect = splash;
        menu.spawner1 = Make("Spawner 1", 8, 5);
        menu.spawner2 = Make("Spawner 2", 4, 6);
        menu.spawner1.AddComponent<RainSpawn>().rainDrop = menu.spawner2.AddComponent<RainSpawn>().rainDrop = drop;

        var clouds = Make("Cloud Spawner", -10, 4).AddComponent<CloudSpawner>();
        clouds.clouds = new GameObject[3];
        for (var i = 0; i < 3; i++)
        {
            clouds.clouds[i] = Prefab("Cloud " + (i + 1));
            clouds.clouds[i].AddComponent<CloudMovement>();
            clouds.clouds[i].AddComponent<DestroyCloudsin60seconds>();
        }

        Text("Score Text", -7, 4.5f).AddComponent<ScoreTextScript>();
        Text("High Score Text", -7, 4).AddComponent<HighScoreTextScript>();
        score.scorePopupHolder = Text("Score Popup", -5, 4.5f);
        var slider = Make("Charge Slider", 7, 4);
        slider.AddComponent<Slider>();
        slider.AddComponent<PlantingScript>();
        Make("Charger", 7, 3).AddComponent<ChargerScript>().ChargerParent = Make("Charger Parent", 7, 3);

        menu.menu = Make("Menu", 0, 1);
        menu.firstText = Text("First Text", 0, 2, menu.menu);
        menu.secondText = Text("Second Text", 0, 2, menu.menu);
        menu.particles = Make("Particles", 0, 0);
        menu.menu.AddComponent<someMenuControls>().tutorial = Make("Tutorial", 0, 0, menu.menu);
        menu.menu.AddComponent<EnableDisable>().particles = menu.particles;
        menu.menu.AddComponent<QuitGame>();

        var thunder = Make("Thunder Object", 2, 3).AddComponent<ThunderScript>();
        thunder.lightning = Make("Lightning", 2, 3, thunder.gameObject);
        thunder.thunder = Make("Thunder", 2, 3, thunder.gameObject);
        thunder.lightning.SetActive(false);
        thunder.thunder.SetActive(false);
    }

    public static GameObject Get(string name) => Engine.objects.Find(g => g.name == name);

    // Keys held together for a number of frames ("right 60", "left+up", "wait 120"), or a menu button; returns the screen.
    public static string Run(string command)
    {
        var words = command.Split(' ', System.StringSplitOptions.RemoveEmptyEntries).DefaultIfEmpty("").ToArray();
        var menu = Get("Menu");
        if (words[0] == "tutorial")
        {
            menu.GetComponent<someMenuControls>().ToggleTutorial();
        }
        else if (words[0] == "particles")
        {
            menu.GetComponent<EnableDisable>().Activate();
        }
        else if (words[0] == "quit")
        {
            menu.GetComponent<QuitGame>().Quit();
        }
        else
        {
            var keys = new HashSet<string>(words[0].Split('+'));
            var frames = 1;
            if (words.Length > 1 && !int.TryParse(words[1], out frames))
            {
                return "Not a frame count: " + words[1];
            }
            for (var i = 0; i < frames; i++)
            {
                Input.held = keys;
                Input.down = i == 0 ? keys : new HashSet<string>();
                Engine.Frame();
            }
        }
        return Screen();
    }

    // Each active object with its place and its text, value or state, then the sounds played since the last screen.
    public static string Screen()
    {
        var screen = new StringBuilder();
        foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
        {
            var place = g.transform.position;
            screen.AppendFormat("{0} ({1:0.00}, {2:0.00})", g.name, place.x, place.y);
            if (g.transform.rotation.eulerAngles.y != 0)
            {
                screen.Append(" turned " + g.transform.rotation.eulerAngles.y);
            }
            var state = g.GetComponent<TMP_Text>()?.text + g.GetComponent<Slider>()?.value + g.GetComponent<Animator>()?.state;
            state += g.GetComponent<Rigidbody2D>()?.bodyType == RigidbodyType2D.Kinematic ? " kinematic" : "";
            screen.AppendLine(state == "" ? "" : " " + state.Trim());
        }
        screen.Append("sounds: " + string.Join(", ", AudioSource.played));
        AudioSource.played.Clear();
        return screen.ToString();
    }

    static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y);
        g.transform.SetParent(parent?.transform);
        return g;
    }

    // A prefab is kept out of the scene: it does not run itself, only its copies do.
    static GameObject Prefab(string name)
    {
        var g = new GameObject(name);
        Engine.objects.Remove(g);
        return g;
    }

    static Collider2D Box(GameObject g, float width, float height)
    {
        var box = g.AddComponent<Collider2D>();
        box.size = new Vector3(width, height);
        return box;
    }

    static GameObject Text(string name, float x, float y, GameObject parent = null)
    {
        var g = Make(name, x, y, parent);
        g.AddComponent<TMP_Text>();
        return g;
    }
}
