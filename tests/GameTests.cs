/*
 * Drives the game through Program just as console input would: Play opens a scene and feeds it
 * command lines, then each test checks scene names, object state, PlayerPrefs keys and console
 * output. Each test begins with PlayerPrefs emptied and Console.Out redirected into log, so lines
 * printed by scripts and the ad SDK can be searched; Dispose restores the console. Time moves only
 * through 'wait', so expected clock values are whole multiples of 1/64 second and can be compared
 * exactly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its scene through the start's scene building and acts as the player does.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Kept so Dispose can put the real console back for the next test.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        // Clearing also rewrites PlayerPrefs.txt, so saved runs and best times from earlier tests
        // or runs cannot leak in.
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// Open ends in Build, so the scene's Start calls have all run before the first line.
    /// </summary>
    private static void Play(string scene, params string[] lines)
    {
        Program.Open(scene);
        foreach (string line in lines) {
            Program.Do(line);
        }
    }

    private static GameObject Get(string name)
    {
        // Single throws when the name is missing or duplicated, so each lookup also checks that
        // the object exists once in the current scene.
        return Program.Objects.Single(o => o.name == name);
    }

    private static string Scene()
    {
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// A tuple compares by value in Assert.Equal and Assert.Contains.
    /// </summary>
    private static (float, float, float) At(GameObject o)
    {
        Vector3 p = o.transform.position;
        return (p.x, p.y, p.z);
    }

    /// <summary>
    /// Open means top camera, marker and close button shown while terrain, floor, control canvas
    /// and pause button are off. It needs a level with a Floor, since Get throws without one, so
    /// the hint tests use small_wood.
    /// </summary>
    private static void AssertHintOpen(bool open)
    {
        Assert.Equal(open, Get("TopCamera").activeSelf);
        Assert.Equal(!open, Get("Terrain").GetComponent<Terrain>().enabled);
        Assert.Equal(!open, Get("Floor").activeSelf);
        Assert.Equal(!open, Get("MainControls").GetComponent<Canvas>().enabled);
        Assert.Equal(open, Get("PlayerMarker").activeSelf);
        Assert.Equal(open, Get("CloseHintButton").activeSelf);
        Assert.Equal(!open, Get("PauseButton").activeSelf);
    }

    [Fact]
    public void MenusLoadTheirScreens()
    {
        // The menu buttons are NavScript methods, and NavScript is on the EventSystem of every
        // scene.
        Play("main", "ToSmallLevels");
        Assert.Equal("levels_small", Scene());
        Program.Do("ToMediumLevels");
        Assert.Equal("levels_medium", Scene());
        Program.Do("ToLargeLevels");
        Assert.Equal("levels_large", Scene());
        Program.Do("ToScores");
        Assert.Equal("scores", Scene());
    }

    [Fact]
    public void EachLevelButtonShowsTheLoadingScreenThenLoadsItsLevel()
    {
        foreach (string size in new[] { "Small", "Medium", "Large" }) {
            foreach (string theme in new[] { "Sand", "Wood", "Stone", "Chainlink", "Planet", "Banditcamp" }) {
                Play("levels_" + size.ToLower());
                GameObject loadingScreen = Get("LoadingScreen");
                // For example SmallSandLvl loads small_sand. The LoadingScreen is held in a local
                // because Build replaces Objects, and its flag shows it was activated before the
                // load.
                Program.Do(size + theme + "Lvl");
                Assert.True(loadingScreen.activeSelf);
                Assert.Equal(size.ToLower() + "_" + theme.ToLower(), Scene());
            }
        }
    }

    [Fact]
    public void BackToMainShowsTheInterstitialFirst()
    {
        Play("small_wood", "ToMain");
        Assert.Contains("Interstitial ad on screen", log.ToString());
        Assert.Equal("main", Scene());
    }

    [Fact]
    public void QuitLogsAndEndsTheGame()
    {
        // The button's name appears in the log, and Program.Quit shows Application.quitting was
        // raised.
        Play("main", "QuitGame");
        Assert.Contains("QuitGame", log.ToString());
        Assert.True(Program.Quit);
    }

    [Fact]
    public void NewRunWithoutSavedRunStartsOnAStartPointWithTheHintOpen()
    {
        // Candidate spawn points as (x, z) pairs; the height is checked apart.
        var points = new[] { (6f, 2f), (-2f, -14f), (18f, 10f), (14f, 14f), (14f, 2f), (2f, 2f), (-2f, -18f), (18f, -18f), (10f, -10f), (-18f, -10f) };
        Play("small_wood");
        (float x, float y, float z) = At(Get("Player"));
        Assert.Contains((x, z), points);
        Assert.Equal(11f, y);
        Assert.False(Get("LoadDialog").activeSelf);
        AssertHintOpen(true);
    }

    [Fact]
    public void ClockCountsAndTheRunIsSavedEveryTwoSeconds()
    {
        // After 64 frames no run is saved yet.
        Play("small_sand", "wait 1");
        Assert.False(PlayerPrefs.HasKey("small_sand_time_spent"));
        Program.Do("wait 2");
        // 192 frames of 1/64 second add up to exactly 3.
        Assert.Equal(3f, GlobalVariables.levelTimer);
        // The save comes on the first frame after two seconds have passed.
        Assert.Equal(130 * Program.FrameTime, PlayerPrefs.GetFloat("small_sand_time_spent"));
        // The saved position is the marker's world position, which follows the player.
        Assert.Equal(At(Get("PlayerMarker")), (PlayerPrefs.GetFloat("small_sand_x_position"), PlayerPrefs.GetFloat("small_sand_y_position"), PlayerPrefs.GetFloat("small_sand_z_position")));
    }

    [Fact]
    public void ResumeAfterWaitingOnTheDialogGivesBackTheSavedRun()
    {
        // A saved run seeded by hand makes the level open with LoadDialog shown.
        PlayerPrefs.SetFloat("small_sand_time_spent", 125.5f);
        PlayerPrefs.SetFloat("small_sand_x_position", 3f);
        PlayerPrefs.SetFloat("small_sand_y_position", 11f);
        PlayerPrefs.SetFloat("small_sand_z_position", -7f);
        Play("small_sand");
        Assert.True(Get("LoadDialog").activeSelf);
        // Five seconds on the dialog leave the saved time at 125.5.
        Program.Do("wait 5");
        Assert.Equal(125.5f, PlayerPrefs.GetFloat("small_sand_time_spent"));
        Program.Do("GameLoad");
        Assert.Equal((3f, 11f, -7f), At(Get("Player")));
        Assert.False(Get("LoadDialog").activeSelf);
        Program.Do("GamePause");
        // 125.5 seconds shows as two minutes and five seconds; the fraction is dropped.
        Assert.Equal("00:02:05", Get("PauseMenu").GetComponent<Text>().text);
    }

    [Fact]
    public void NewFromTheDialogStartsAfresh()
    {
        PlayerPrefs.SetFloat("small_sand_time_spent", 125.5f);
        PlayerPrefs.SetFloat("small_sand_x_position", 3f);
        // No y key is seeded; GetFloat gives 0 for a missing key.
        PlayerPrefs.SetFloat("small_sand_z_position", -7f);
        // The second before GameNew does not count, so the timer holds only the one second after
        // it.
        Play("small_sand", "wait 1", "GameNew", "wait 1");
        Assert.Equal(1f, GlobalVariables.levelTimer);
        Assert.False(Get("LoadDialog").activeSelf);
        Assert.True(Get("TopCamera").activeSelf);
    }

    [Fact]
    public void PauseShowsTheTimeAndStopsTheClock()
    {
        // 61 seconds shows as 00:01:01, and the second waited while paused is not added.
        Play("small_sand", "wait 61", "GamePause", "wait 1");
        Assert.True(Get("PauseMenu").activeSelf);
        Assert.Equal("00:01:01", Get("PauseMenu").GetComponent<Text>().text);
        Assert.Equal(61f, GlobalVariables.levelTimer);
        Program.Do("GameUnPause");
        Program.Do("wait 1");
        Assert.False(Get("PauseMenu").activeSelf);
        Assert.Equal(62f, GlobalVariables.levelTimer);
    }

    [Fact]
    public void CloseHintUndoesEachStepOfTheHintView()
    {
        Play("small_wood", "CloseHint");
        AssertHintOpen(false);
        Program.Do("GamePause");
        // Leaving the pause this way closes the pause menu and opens the hint view again.
        Program.Do("GameUnPauseHint");
        AssertHintOpen(true);
        Assert.False(Get("PauseMenu").activeSelf);
    }

    [Fact]
    public void MapHintTriggerOpensTheHintOnce()
    {
        // Entering MapHint opens the hint view; after it is closed, a second entry throws because
        // MapHint is no longer found among active objects.
        Play("small_wood", "CloseHint", "enter MapHint");
        AssertHintOpen(true);
        Program.Do("CloseHint");
        Assert.Throws<ArgumentException>(() => Program.Do("enter MapHint"));
        AssertHintOpen(false);
    }

    [Fact]
    public void FinishShowsTheTimeKeepsTheBestAndDeletesTheSavedRun()
    {
        // The second waited after finishing does not move the timer past 3.
        Play("small_sand", "wait 3", "enter End", "wait 1");
        Assert.True(Get("EndLevelMenu").activeSelf);
        Assert.Equal("00:00:03", Get("EndLevelMenu").GetComponent<Text>().text);
        Assert.Equal(3f, GlobalVariables.levelTimer);
        Assert.Equal(3, PlayerPrefs.GetInt("small_sand_best_time"));
        foreach (string key in new[] { "_time_spent", "_x_position", "_y_position", "_z_position" }) {
            Assert.False(PlayerPrefs.HasKey("small_sand" + key));
        }
    }

    [Fact]
    public void OnlyAFasterFinishReplacesTheBestTime()
    {
        // Best times are whole seconds; the 5-second run does not replace 4, the 2-second run
        // does.
        Play("small_sand", "wait 4", "enter End");
        Play("small_sand", "wait 5", "enter End");
        Assert.Equal(4, PlayerPrefs.GetInt("small_sand_best_time"));
        Play("small_sand", "wait 2", "enter End");
        Assert.Equal(2, PlayerPrefs.GetInt("small_sand_best_time"));
    }

    [Fact]
    public void ScoresShowEachBestTimeOrDashes()
    {
        // 3725 seconds is 1 h 2 min 5 s, shown as 01:02:05; the other 16 of the 18 labels show
        // dashes.
        PlayerPrefs.SetInt("small_sand_best_time", 3725);
        PlayerPrefs.SetInt("large_banditcamp_best_time", 59);
        Play("scores");
        var labels = Program.Objects.Where(o => o.name.EndsWith("Score")).ToDictionary(o => o.name, o => o.GetComponent<Text>().text);
        Assert.Equal(18, labels.Count);
        Assert.Equal("01:02:05", labels["smallSandScore"]);
        Assert.Equal("00:00:59", labels["largeBanditcampScore"]);
        Assert.Equal(16, labels.Values.Count(text => text == "--:--:--"));
    }

    [Fact]
    public void SecretDoorOpensWithItsSound()
    {
        Play("small_stone", "enter SecretDoor");
        Assert.Contains("SecretDoor: animator trigger door", log.ToString());
        Assert.Contains("SecretDoor: sound plays", log.ToString());
    }

    [Fact]
    public void RandomSpawnOnlyInTheSandLevels()
    {
        // The sand spawn points differ from the start points of small_wood.
        var points = new[] { (0f, 0f), (-9f, 9f), (9f, 9f), (9f, -9f), (-9f, -9f), (2f, 13f), (-13f, 6f), (-9f, -13f), (13f, -13f), (13f, 7f) };
        Play("medium_sand");
        GameObject player = Get("Player");
        // Moving the player far away and sending Start again shows whether Start places it; in
        // medium_wood it stays at (100, 0, 0).
        player.transform.position = new Vector3(100f, 0f, 0f);
        player.SendMessage("Start");
        (float x, float y, float z) = At(player);
        Assert.Contains((x, z), points);
        Assert.Equal(11f, y);

        Play("medium_wood");
        player = Get("Player");
        player.transform.position = new Vector3(100f, 0f, 0f);
        player.SendMessage("Start");
        Assert.Equal((100f, 0f, 0f), At(player));
    }
}
