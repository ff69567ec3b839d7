/*
 * Each test builds a scene with Player.Load, drives it with the same command lines the console
 * accepts and then checks object state. The constructor resets the static values and the saved
 * prefs file that outlast a test, while Load rebuilds the scene itself. Waits are counted in
 * frames of 0.02 s at timeScale 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Player;

// One class, so that the tests, which share the game's static state, run one after another.
public class JobTests
{
    public JobTests()
    {
        File.Delete("PlayerPrefs.txt");
        misscontrol.score = 0;
        Back.over = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.quit = false;
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines) Player.Run(line);
    }

    /// <summary>
    /// Runs one frame so that every behaviour's Start has run before the test acts.
    /// </summary>
    static void Race()
    {
        Player.Load("1");
        Run("frames 1");
    }

    [Fact]
    public void PolicyShowsUntilAcceptedThenHidesOnTheNextStart()
    {
        Player.Load("0");
        Run("frames 1");
        Assert.True(Named("policy").activeSelf && Named("loading").activeSelf);
        Run("click policy policy");
        Player.Load("0");
        Run("frames 1");
        Assert.False(Named("policy").activeSelf || Named("loading").activeSelf);
    }

    [Fact]
    public void LoadingScreenGoesOnToTheRace()
    {
        // The loading screen's scene request is carried out at the end of that same frame.
        Player.Load("load");
        Run("frames 1");
        Assert.Equal("1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HoldingWPushesTheBikeOnEveryFrame()
    {
        Race();
        var rigidbody = Named("01").GetComponent<Rigidbody>();
        Run("frames 3");
        Assert.Equal(0, rigidbody.force.x);
        Run("key W 3");
        Assert.Equal(0.6, rigidbody.force.x, 3);
        Named("01").transform.position = new Vector3(5, 2, 3);
        Run("key W 3");
        Assert.Equal(1.2, rigidbody.force.x, 3);
        Assert.Equal((0f, 0f), (rigidbody.force.y, rigidbody.force.z));
    }

    [Fact]
    public void TrafficDrivesUnlessPausedAndKeepsWithinItsBound()
    {
        Race();
        var car = Named("car").transform;
        Run("frames 2");
        // Three frames have run since the load (one in Race, two here), leaving z at -1.5. Pausing
        // then holds it.
        Assert.Equal(-1.5f, car.position.z);
        Run("click canvas pause1", "frames 2");
        Assert.Equal(-1.5f, car.position.z);
        // Each vehicle's x is capped at its bound: placed 5 above, it is put back within a frame;
        // placed 5 below, it stays. This runs while paused, so the cap does not depend on time.
        foreach (var (name, bound) in new[] { ("car", -40f), ("bus", -40f), ("truck", -32f), ("dodge", 1f), ("lowcar", 10f) })
        {
            var vehicle = Named(name).transform;
            vehicle.position = new Vector3(bound + 5, 2, 3);
            Run("frames 1");
            Assert.Equal(new Vector3(bound, 2, 3), vehicle.position);
            vehicle.position = new Vector3(bound - 5, 2, 3);
            Run("frames 1");
            Assert.Equal(new Vector3(bound - 5, 2, 3), vehicle.position);
        }
    }

    [Fact]
    public void OvertakeScoresOnceUntilTheEndAndTheBestIsKept()
    {
        Race();
        // The second overtake hit is ignored because the first hid the overtake object, and Run
        // skips hidden trigger partners.
        Run("hit 01 overtake", "hit 01 overtake", "hit 01 back");
        Assert.Equal("1", Named("scoretext").GetComponent<Text>().text);
        Assert.Equal("1", Named("highscore").GetComponent<Text>().text);
        Assert.False(Named("overtake").activeSelf);
        // After end the overtake counts again, so the score reaches 2. The score display lags,
        // showing 1 after one frame and 2 after three.
        Run("hit 01 end", "hit 01 overtake");
        Assert.Equal(2, misscontrol.score);
        var display = Named("score").GetComponent<Text>();
        Run("frames 1");
        Assert.Equal("1", display.text);
        Run("frames 2");
        Assert.Equal("2", display.text);
        Race();
        Assert.Equal("2", Named("highscore").GetComponent<Text>().text);
    }

    [Fact]
    public void EndContactLocksTheBikeOnlyPastABestOf150()
    {
        Race();
        var rigidbody = Named("01").GetComponent<Rigidbody>();
        // 150 overtake and end pairs leave the bike free. The 151st sets every constraint bit
        // except FreezePositionY.
        for (int i = 0; i < 150; i++) Run("hit 01 overtake", "hit 01 end");
        Assert.Equal(0, (int)rigidbody.constraints);
        Run("hit 01 overtake", "hit 01 end");
        Assert.Equal(~RigidbodyConstraints.FreezePositionY, rigidbody.constraints);
    }

    [Fact]
    public void CrashIntoTrafficShowsTheEndScreenTwoSecondsLater()
    {
        Race();
        var bike = Named("01");
        var sounds = bike.components.OfType<AudioSource>().ToList();
        Run("hit 01 car");
        Assert.True(bike.GetComponent<Animator>().bools["hide"]);
        Assert.True(sounds[0].mute);
        Assert.Equal(1, sounds[1].plays);
        // 90 frames give 1.8 s, 50 paused frames add none, and 20 more reach 2.2 s, so the 2 s
        // delay passes only in the last step.
        Run("frames 90", "click canvas pause1", "frames 50");
        Assert.False(Named("endscreen").activeSelf);
        Run("click canvas pause1", "frames 20");
        Assert.True(Named("endscreen").activeSelf);
    }

    [Fact]
    public void BikeInTheBackTriggerIsThrownOffAndTheRaceEnds()
    {
        Race();
        var bike = Named("01").transform;
        var animator = Named("collisionover").GetComponent<Animator>();
        Run("hit back car");
        Assert.False(Back.over);
        Run("hit back 01");
        Assert.True(Back.over);
        Assert.Null(bike.parent);
        Assert.Equal(new Vector3(0, 1, 1), bike.position);
        Assert.Equal(new Vector3(0, 0, 1), bike.eulerAngles);
        Run("frames 90");
        Assert.False(animator.bools.ContainsKey("end"));
        Run("frames 20");
        Assert.True(animator.bools["end"]);
    }

    [Fact]
    public void BackCollisionPushesPositionControlBackEachTime()
    {
        Race();
        // The car is ignored and each bike hit moves positioncontrol 15 back in z, so two hits
        // give -30.
        Run("hit backcollision car", "hit backcollision 01", "hit backcollision 01");
        Assert.Equal(-30, Named("positioncontrol").transform.position.z);
    }

    [Fact]
    public void EscapeOpensTheQuitMenuThatNoClosesAndYesQuits()
    {
        Race();
        Run("key Escape");
        Assert.True(Named("quitmenu").activeSelf);
        // Escape freezes the game by zeroing both timeScale and the listener volume; no restores
        // both to 1.
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Run("click canvas no");
        Assert.False(Named("quitmenu").activeSelf);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        Run("click canvas yes");
        Assert.True(Application.quit);
    }

    [Fact]
    public void PauseUndoesAnEscapeFreezeAndFreezesAgain()
    {
        Race();
        Run("key Escape", "click canvas pause1");
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        Run("click canvas pause1");
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void BothPlayAgainButtonsRestartTheRaceKeepingTheBest()
    {
        Race();
        // The canvas button resets score and back flag at once, and the race is active again two
        // frames later.
        Run("hit 01 overtake", "hit back 01", "click canvas playagain1");
        Assert.Equal((0, false), (misscontrol.score, Back.over));
        Run("frames 2");
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Assert.Equal("1", Named("highscore").GetComponent<Text>().text);
        // After 2.2 s the end screen's button goes through the load scene: load is active one
        // frame on, and the race two frames later.
        Run("hit 01 overtake", "hit 01 car", "frames 110", "click endscreen playagain1", "frames 1");
        Assert.Equal(("load", 0, false), (SceneManager.GetActiveScene().name, misscontrol.score, Back.over));
        Run("frames 2");
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Assert.Equal("1", Named("highscore").GetComponent<Text>().text);
    }

    [Fact]
    public void LinkOpensTheAddressItIsGiven()
    {
        // Application.OpenURL writes its address to standard output, so the captured text shows
        // that the whole rest of the click line was passed.
        var output = new StringWriter();
        Console.SetOut(output);
        Player.Load("0");
        Run("click canvas openurl https://example.com/privacy");
        Assert.Contains("https://example.com/privacy", output.ToString());
    }
}
