// The start: does the Unity player's part for the scripts in src/. It builds each scene's objects, runs
// frames and passes on the commands typed on standard input (see README).
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Behaviours whose Start has run. Frame adds to it so that Start runs once per behaviour, and
    /// only members get FixedUpdate and Update.
    /// </summary>
    static readonly HashSet<MonoBehaviour> started = new();

    /// <summary>
    /// Scene 0 is built first, then lines are read until input ends or Application.Quit is called.
    /// A failing command only prints its error, with GetBaseException unwrapping the
    /// TargetInvocationException that reflection calls throw.
    /// </summary>
    static void Main()
    {
        Load("0");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            try { Run(line); }
            catch (Exception e) { Console.WriteLine($"{line}: {e.GetBaseException().Message}"); }
        }
        if (Application.quit) Console.WriteLine("Application.Quit: the program ends");
    }

    public static void Run(string line)
    {
        // An empty line gives a null first word and so the default case; a missing argument throws
        // and Main reports it.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "frames":
                for (int i = int.Parse(w[1]); i > 0; i--) Frame();
                break;
            case "key":
                // The key is held for n frames (default 1) but is down only in the first, so for
                // "key W 3" GetKeyDown is true once and GetKey three times.
                Input.held = Enum.Parse<KeyCode>(w[1]);
                for (int i = 0, n = w.Length > 2 ? int.Parse(w[2]) : 1; i < n; i++)
                {
                    Input.down = i == 0;
                    Frame();
                }
                Input.held = null;
                break;
            case "hit":
                var other = Named(w[2]);
                // Skipped when the other object is hidden. The component list is copied so that a
                // handler that adds components cannot break the loop.
                if (other.activeSelf)
                    foreach (var m in Named(w[1]).components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter", other.GetComponent<Collider>());
                break;
            case "click":
                // A method with one parameter gets the rest of the line joined by spaces, so
                // "click canvas openurl a b" passes "a b".
                foreach (var m in Named(w[1]).components.OfType<MonoBehaviour>().ToList())
                    if (m.GetType().GetMethod(w[2]) is { } method)
                        method.Invoke(m, method.GetParameters().Length == 1 ? [string.Join(' ', w[3..])] : []);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("not understood: " + line);
                break;
        }
    }

    /// <summary>
    /// Time moves 0.02 s per frame times timeScale, so at 0 it stands still and coroutines never
    /// come due. The order is: Start for newly active behaviours, FixedUpdate unless paused,
    /// Update, due coroutines, then any requested scene load, so the whole frame runs on the old
    /// scene.
    /// </summary>
    public static void Frame()
    {
        Time.deltaTime = 0.02f * Time.timeScale;
        Time.time += Time.deltaTime;
        // Collected once, so objects made during the frame are first seen in the next one.
        var scripts = GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (var m in scripts) if (m.gameObject.activeSelf && started.Add(m)) Call(m, "Start");
        if (Time.timeScale != 0) foreach (var m in scripts.Where(started.Contains)) Call(m, "FixedUpdate");
        foreach (var m in scripts.Where(started.Contains)) Call(m, "Update");
        // Copied because Resume adds the routine's next wait to this list. A 2 s wait started at
        // time t is due once time reaches t + 2, about 100 frames at timeScale 1.
        foreach (var c in MonoBehaviour.waiting.Where(c => c.at <= Time.time).ToList())
        {
            MonoBehaviour.waiting.Remove(c);
            MonoBehaviour.Resume(c.routine);
        }
        if (SceneManager.requested != null) Load(SceneManager.requested);
    }

    static void Call(MonoBehaviour m, string name, params object[] args)
    {
        // Hidden objects get no messages. Non-public methods are found too, and a behaviour
        // without the method is skipped.
        if (m.gameObject.activeSelf)
            m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, args);
    }

    /// <summary>
    /// Unlike GameObject.Find, this also finds hidden objects.
    /// </summary>
    public static GameObject Named(string name) => GameObject.scene.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    static void Show()
    {
        Console.WriteLine($"scene {SceneManager.active}, time {Time.time:F2}, timeScale {Time.timeScale}, volume {AudioListener.volume}");
        foreach (var o in GameObject.scene)
            Console.WriteLine($"  {o.name}{(o.activeSelf ? "" : " (hidden)")} at {o.transform.position} turned {o.transform.eulerAngles}"
                + (o.transform.parent == null ? "" : " in " + GameObject.scene.First(p => p.transform == o.transform.parent).name)
                + string.Concat(o.components.Select(c => c switch
                {
                    Text t => $", text \"{t.text}\"",
                    Animator a => ", animator" + string.Concat(a.bools.Select(b => $" {b.Key}={b.Value}")),
                    Rigidbody r => $", force {r.force}, constraints {r.constraints}",
                    AudioSource s => $", sound {(s.mute ? "muted" : "on")} played {s.plays}",
                    MonoBehaviour m => ", " + m.GetType().Name,
                    _ => ""
                })));
    }

    public static void Load(string name)
    {
        // GameObject's constructor adds to this static list, so it is emptied before building.
        // Pending coroutines and the started set belong to the old scene too.
        GameObject.scene.Clear();
        MonoBehaviour.waiting.Clear();
        started.Clear();
        SceneManager.active = name;
        SceneManager.requested = null;
        switch (name)
        {
            case "0":
                Make("policy").AddComponent<poiciy>().loading = Make("loading");
                Menu();
                break;
            case "load":
                Make("loadscreen").AddComponent<loadscreen>();
                break;
            case "1":
                Race();
                break;
        }
    }

    static void Race()
    {
        var positioncontrol = Make("positioncontrol");
        var bike = Make("01", "bike1");
        bike.transform.parent = positioncontrol.transform;
        var miss = bike.AddComponent<misscontrol>();
        miss.rb = bike.AddComponent<Rigidbody>();
        miss.anim = bike.AddComponent<Animator>();
        // Order matters: fullrace is the bike's first AudioSource, so GetComponent<AudioSource>
        // returns it, and accidentsorce is the second.
        miss.fullrace = bike.AddComponent<AudioSource>();
        miss.accidentsorce = bike.AddComponent<AudioSource>();
        miss.accidetsound = new AudioClip();
        bike.AddComponent<Bikecontroler1>();
        bike.AddComponent<animatorset>();
        miss.overtakemiss = Make("overtake", "overtake");
        Make("end", "end");
        miss.scoretext = Make("scoretext").AddComponent<Text>();
        miss.HighScore = Make("highscore").AddComponent<Text>();
        var score = Make("score");
        score.AddComponent<Scorecount>().scoretext = score.AddComponent<Text>();
        var traffic = Make("car", "car");
        traffic.AddComponent<car>();
        traffic.AddComponent<carposition>();
        Make("bus", "car").AddComponent<busposition>();
        Make("dodge", "car").AddComponent<dodgeposition>();
        Make("lowcar", "car").AddComponent<lowcarposition>();
        Make("truck", "car").AddComponent<positiontruck>();
        Make("back").AddComponent<Back>();
        Make("backcollision").AddComponent<backcollision>().positioncontrol = positioncontrol;
        var over = Make("collisionover");
        over.AddComponent<Animator>();
        over.AddComponent<collisionover>();
        Menu();
        miss.endscreen = Make("endscreen", hidden: true);
        miss.endscreen.AddComponent<buttonmanager>();
        miss.endscreen.AddComponent<Buttonfuntions>();
    }

    static void Menu() => Make("canvas").AddComponent<button1>().quitmenu = Make("quitmenu", hidden: true);

    /// <summary>
    /// Every object gets a Collider, so any object named in a hit command can be passed to
    /// OnTriggerEnter.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", bool hidden = false)
    {
        var o = new GameObject(name) { tag = tag };
        o.AddComponent<Collider>();
        o.SetActive(!hidden);
        return o;
    }
}
