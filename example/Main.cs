// Plays Unity's part for the scripts in src/: builds the objects a scene would hold, wires their
// fields as the Inspector would, runs the frames and takes mouse moves and clicks from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The constructor builds the whole scene and sends Awake and Start before the first command is
// read.
Scene scene = new Scene();
string line;
// Reads until standard input ends; every line, known or not, prints exactly one line back.
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Run(line));
}

public class Scene
{
    /// <summary>
    /// Insertion order here is the order Send reaches objects each frame, and on the Music object
    /// components get messages in the order they were added.
    /// </summary>
    List<GameObject> objects = new List<GameObject>();
    public Dictionary<string, Button> buttons = new Dictionary<string, Button>();
    public Clock clock;
    public Clock1 clock1;
    public Date date;
    public Date1 date1;
    public Transform follower;
    public Transform mirror;
    public AudioSource source;
    public MusicPlayer player;

    public Scene()
    {
        // Camera.main is a shared static, so a new Scene replaces it; with the camera at z = -10,
        // a screen point taken at depth 10 lands on the z = 0 plane.
        Camera.main = Add("Main Camera").AddComponent<Camera>();
        Camera.main.transform.position = new Vector3(0, 0, -10);
        foreach (string name in new[] { "skip", "back", "playpause", "volup", "voldown" })
        {
            buttons[name] = Add(name).AddComponent<Button>();
        }

        clock = Add("Clock").AddComponent<Clock>();
        // References are set here, before Awake and Start are sent below, as the Inspector would
        // have them ready.
        clock.Clock_text = clock.gameObject.AddComponent<Text>();
        date = Add("Date").AddComponent<Date>();
        date.date_text = date.gameObject.AddComponent<Text>();
        clock1 = Add("Clock1").AddComponent<Clock1>();
        clock1.clock_text = clock1.gameObject.AddComponent<TextMesh>();
        date1 = Add("Date1").AddComponent<Date1>();
        date1.date_text = date1.gameObject.AddComponent<TextMesh>();

        follower = Add("Follower").AddComponent<MouseFollow>().transform;
        mirror = Add("Mirror").AddComponent<MouseMove>().transform;
        mirror.position = new Vector3(2, 0, 0);

        // One main AudioSource; one playpause button both pauses it and turns autoplay off.
        GameObject music = Add("Music");
        source = music.AddComponent<AudioSource>();
        player = music.AddComponent<MusicPlayer>();
        player.musicSource = source;
        for (int i = 1; i <= 3; i++)
        {
            // Clips last 3, 4 and 5 seconds (i + 2).
            player.MusicClips.Add(new AudioClip { name = "Clip " + i, length = i + 2 });
        }
        player.skip = buttons["skip"];
        player.back = buttons["back"];
        player.playpause = buttons["playpause"];
        PlayPause playPause = music.AddComponent<PlayPause>();
        playPause.src = source;
        playPause.playButton = buttons["playpause"];
        VolUp volUp = music.AddComponent<VolUp>();
        volUp.src = source;
        volUp.volup = buttons["volup"];
        VolDown volDown = music.AddComponent<VolDown>();
        volDown.src = source;
        volDown.voldown = buttons["voldown"];

        // Awake reaches every object before any Start, so a Start can rely on every Awake having
        // run.
        Send("Awake");
        Send("Start");
    }

    GameObject Add(string name)
    {
        GameObject gameObject = new GameObject(name);
        objects.Add(gameObject);
        return gameObject;
    }

    void Send(string message)
    {
        foreach (GameObject gameObject in objects)
        {
            gameObject.SendMessage(message);
        }
    }

    // Frames of 1/60 s for that long.
    public void Wait(float seconds)
    {
        // The frame count is rounded: 0.02 s gives 1.2, so one frame; 3.1 s gives 186 frames;
        // 1/120 s or less rounds to zero frames.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
        {
            Time.deltaTime = 1f / 60;
            // Time.time only grows; nothing resets it, so it carries over from one Scene to the
            // next.
            Time.time += Time.deltaTime;
            Send("Update");
            Send("LateUpdate");
        }
    }

    // One command, then the status line; a line it doesn't know gets the usage note.
    public string Run(string line)
    {
        // Empty entries are dropped, so extra spaces are fine and a blank line has no words and
        // gets the usage note.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x;
        float y;
        if (words.Length == 3 && words[0] == "mouse" && Number(words[1], out x) && Number(words[2], out y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
        }
        else if (words.Length == 2 && words[0] == "click" && buttons.ContainsKey(words[1]))
        {
            // The listeners run at once with no frame passing, so Time.time is the same before and
            // after a click.
            buttons[words[1]].onClick.Invoke();
        }
        else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x))
        {
            Wait(x);
        }
        else
        {
            return "usage: mouse X Y | click skip|back|playpause|volup|voldown | wait SECONDS";
        }
        // Invariant formatting keeps a dot as the decimal mark whatever the machine's culture.
        return FormattableString.Invariant($"time {clock.Clock_text.text} {clock1.clock_text.text} | date {date.date_text.text} {date1.date_text.text} | follow {follower.position} | mirror {mirror.position} | {source.clip.name} playing {source.isPlaying} | volume {source.volume:F2} | autoplay {player.autoplay}");
    }

    static bool Number(string word, out float value)
    {
        // Invariant culture: "0.5" and "1e-1" parse, "0,5" does not.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
