// One test a job in shared/JOBS.md, then the rules the jobs rest on, through the example's scenes.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one per process, as in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share the static Engine, Time and PlayerPrefs state. Each test resets it through
/// Start, which reloads scene 0 with a prefs file of its own.
/// </summary>
public class JobTests
{
    /// <summary>Starts the game with a prefs file of the test's own, saved with the given key=value pairs.</summary>
    static string Start(params string[] saved)
    {
        // A new temporary file for each test keeps saved coins, levels and crystals from leaking
        // between tests.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        // With no pairs the file is empty, so every GetInt returns 0.
        File.WriteAllLines(PlayerPrefs.path, saved);
        return Game.Start();
    }

    /// <summary>Runs the commands; returns what the last one printed.</summary>
    static string Run(params string[] commands)
    {
        string printed = null;
        foreach (string command in commands)
            printed = Game.Run(command);
        // Returns null when no command is given.
        return printed;
    }

    /// <summary>
    /// The null-conditional gives null for a name that is no longer in Engine.objects, rather than
    /// throwing.
    /// </summary>
    static Transform At(string name) => GameObject.Find(name)?.transform;

    static string Level(int scene, params string[] saved)
    {
        Start(saved);
        // Each level's grid button is labelled with its scene number.
        return Run("click Start game", "click " + scene);
    }

    // 1. Main menu
    [Fact]
    public void MainMenuShowsSavedCountsAndSwitchesPanels()
    {
        // The three saved crys keys set to 1 are expected to show as Crystals: 3.
        Assert.Contains("Coins: 7 | Crystals: 3 | [Start game] | [Upgrades] | [Exit]",
            Start("coins=7", "crys1=1", "crys3=1", "crys4=1"));
        Assert.Contains("[1]", Run("click Start game"));
        Assert.Contains("[Start game]", Run("click Back"));
        Assert.Contains("[maxl]", Run("click Upgrades"));
        Assert.Contains("[Start game]", Run("key Escape"));
        // Once the frame quits, Frames returns exactly quit and no drawn items.
        Assert.Equal("quit", Run("click Exit"));
    }

    // 2. Level select
    [Fact]
    public void LevelOneLoadsFromTheGrid()
    {
        // Frames prints load messages ahead of the drawn items, so a load appears at the start.
        Assert.StartsWith("loaded scene 1", Level(1));
        Assert.NotNull(GameObject.Find("Ends1"));
    }

    [Fact]
    public void LockedLevelDoesNotLoadUntilTheLevelBelowIsDone()
    {
        Level(2);
        // A loadedLevel of 0 shows that clicking the locked level did not load it.
        Assert.Equal(0, Application.loadedLevel);
        // The lock is expected at x = 5 and y = 768 / 8 * 2, which is 192 with integer division.
        Assert.Contains(Engine.drawn, d => d.text == "lock" && d.rect.x == 5 && d.rect.y == 768 / 8 * 2);
        Assert.StartsWith("loaded scene 2", Level(2, "level=1"));
    }

    // 3. Upgrade shop
    [Fact]
    public void PurchaseTakesFiftyTimesMaxlifeSquared()
    {
        Start("coins=250", "maxlife=2");
        // With maxlife 2 the price is 50 * 2 * 2 = 200, so 250 coins leave 50 and maxlife becomes
        // 3.
        Assert.Contains("x 2+1 | 200", Run("click Upgrades"));
        Run("click maxl");
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("maxlife"));
    }

    [Fact]
    public void PurchaseWithTooFewCoinsChangesNothing()
    {
        Start("coins=49");
        Run("click Upgrades", "click maxl");
        Assert.Equal(49, PlayerPrefs.GetInt("coins"));
        // A key that was never written reads as 0, so this also shows that nothing was saved.
        Assert.Equal(0, PlayerPrefs.GetInt("maxlife"));
    }

    // 4. Lives and game over
    [Fact]
    public void ShipCostsALifeAndHeartGivesItBack()
    {
        Assert.Contains("Coins:0 | heart | heart | heart | [x]", Level(1, "maxlife=3"));
        // One Ship contact takes away one heart.
        Assert.Equal("Coins:0 | heart | heart | [x]", Run("enter Player Ship"));
        Assert.Equal("Coins:0 | heart | heart | heart | [x]", Run("enter Player heart"));
        // The taken heart is destroyed and leaves Engine.objects at the end of the frame.
        Assert.Null(GameObject.Find("heart"));
    }

    [Fact]
    public void SavedMaxlifeOfZeroStartsWithOneLife()
    {
        Assert.Contains("Coins:0 | heart | [x]", Level(1));
        // A missing maxlife is expected to be written back as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("maxlife"));
    }

    [Fact]
    public void GameOverComesBelowZeroLivesAndReplayRunsAgain()
    {
        Level(1);
        Assert.Equal("Coins:0 | [x]", Run("enter Player Ship"));
        // The first Ship contact leaves no hearts but play goes on; the second shows Replay and
        // Exit and freezes time.
        Assert.Equal("Coins:0 | [Replay] | [Exit] | [x]", Run("enter Player Ship"));
        Assert.Equal(0, Time.timeScale);
        // Replay reloads scene 1, which Frames reports before the new scene's items.
        Assert.StartsWith("loaded scene 1", Run("click Replay"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HeartNeverRaisesLifeAboveMaxlife()
    {
        Level(1);
        Assert.Equal("Coins:0 | heart | [x]", Run("enter Player heart"));
        // At full life the heart stays in the scene.
        Assert.NotNull(GameObject.Find("heart"));
    }

    // 5. Coins and level end
    [Fact]
    public void CoinsAreSavedAndTheLevelRaisedAtAnEnd()
    {
        Level(1);
        Run("enter Player Coin", "enter Player Pult2");
        // The collected coin is not saved until an end is reached.
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.Equal(new Vector3(0, 0, 0), At("Platform").position);
        Assert.Contains("Coins: 1", Run("enter Player Ends1"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        // level=1 was saved by reaching Ends1, so level 2 now loads, and Build names its end
        // Ends2.
        Run("click Start game", "click 2", "enter Player Ends2");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void EndNeverLowersAHigherSavedLevel()
    {
        Level(1, "level=2");
        Run("enter Player Ends1");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
    }

    // 6. Pause
    [Fact]
    public void EscapeFreezesAndReturnRunsAgain()
    {
        Level(1);
        Assert.Equal("Coins:0 | heart | [Return] | [Exit]", Run("key Escape"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Coins:0 | heart | [x]", Run("click Return"));
        Assert.Equal(1, Time.timeScale);
        Run("click x");
        Assert.StartsWith("loaded scene 0", Run("click Exit"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NoContactReachesAScriptWhileFrozen()
    {
        Level(1);
        // A timeScale of 0 makes Engine.Frame clear queued contacts without sending them, so the
        // coin is not counted.
        Assert.Equal("Coins:0 | heart | [x] | [Return] | [Exit]", Run("key Escape", "enter Player Coin"));
    }

    // 7. Crystals
    [Fact]
    public void TakenCrystalIsSavedAndMenuCountsIt()
    {
        Level(1);
        // The order of the pair does not matter, because Contact sends the message to both
        // objects.
        Run("enter Player Crystal1", "enter Crystal4 Player");
        Assert.Null(GameObject.Find("Crystal1"));
        Assert.Null(GameObject.Find("Crystal4"));
        Assert.Equal(3, Engine.objects.Count(o => o.name == "Crystal"));
        Assert.Equal(1, PlayerPrefs.GetInt("crys4"));
        // Escape then Exit returns to the menu, which counts crys1 and crys4.
        Assert.Contains("Crystals: 2", Run("key Escape", "click Exit"));
    }

    [Fact]
    public void TakenCrystalIsGoneWhenTheSceneLoadsAgain()
    {
        // With crys2 saved, loading the scene is expected to leave out Crystal2 and one plain
        // Crystal.
        Level(1, "crys2=1");
        Assert.Null(GameObject.Find("Crystal2"));
        Assert.Equal(4, Engine.objects.Count(o => o.name == "Crystal"));
    }

    // 8. Door trigger
    [Fact]
    public void PlayerEnteringTheTriggerRemovesDoor1()
    {
        Level(1);
        // Boxx has the default Untagged tag, so only the Player opens the door.
        Run("enter Boxx DoorTrigger");
        Assert.NotNull(GameObject.Find("Door1"));
        Run("enter Player DoorTrigger");
        Assert.Null(GameObject.Find("Door1"));
    }

    // 9. Pushable box
    [Fact]
    public void BoxMovesAwayFromThePlayerOnFarAxes()
    {
        Level(1);
        // The Player is at (4, 0, 2.5) and the Box at (3, 0, 3), so the offsets are 1 on x and 0.5
        // on z. The Box moves 0.01 away on x only.
        Run("put Player 4 0 2.5", "collide Player Box");
        Assert.Equal(2.99f, At("Box").position.x, 4);
        Assert.Equal(3f, At("Box").position.z, 4);
        // With offsets of 0.99 on x and 2 on z, the Box moves 0.01 away on both axes.
        Run("put Player 2 0 1", "collide Box Player");
        Assert.Equal(3f, At("Box").position.x, 4);
        Assert.Equal(3.01f, At("Box").position.z, 4);
    }

    // 10. Pressure plates
    [Fact]
    public void PlatesHoldWhilePressedAndGateFollows()
    {
        Level(1);
        Run("stay Boxx Plate", "stay Player Downplate");
        // The Plate sinks from 0.06 to -0.065 while pressed, and the Gate drops from 0 to -5.
        Assert.Equal(-0.065f, At("Plate").position.y);
        Assert.Equal(-5f, At("Gate").position.y);
        Run("exit Boxx Plate", "exit Player Downplate");
        Assert.Equal(0.06f, At("Plate").position.y);
        Assert.Equal(0f, At("Gate").position.y);
        // The Downplate stays down after the Player leaves.
        Assert.Equal(-0.065f, At("Downplate").position.y);
    }

    // 11. Turn switches
    [Fact]
    public void PadsTurnTheirObjectsAQuarterAndSink()
    {
        Level(1);
        Run("enter Player Pad", "enter Player SmallPad");
        // The angle is rounded because euler angles read back from the quaternion are only
        // approximate.
        Assert.Equal(90, Mathf.RoundToInt(At("Turner").localRotation.eulerAngles.y));
        Assert.Equal(90, Mathf.RoundToInt(At("Turner2").localRotation.eulerAngles.y));
        Assert.Equal(-0.04f, At("Pad").position.y, 4);
        Assert.Equal(-0.1f, At("SmallPad").position.y, 4);
        Run("exit Player Pad", "exit Player SmallPad");
        Assert.Equal(0f, At("Pad").position.y, 4);
        Assert.Equal(0f, At("SmallPad").position.y, 4);
    }

    [Fact]
    public void DoorOpensOnlyWhenBothWatchedObjectsAreAtZero()
    {
        Level(1);
        // With both watched objects at 0 from the start, the first frame already opens Door2.
        Assert.Equal(-5f, At("Door2").position.y);
        Run("enter Player Pad");
        Assert.Equal(0f, At("Door2").position.y);
        // Four quarter turns bring Turner back to 0 degrees, so the door opens again.
        Run("enter Player Pad", "enter Player Pad", "enter Player Pad");
        Assert.Equal(-5f, At("Door2").position.y);
        Run("enter Player SmallPad");
        Assert.Equal(0f, At("Door2").position.y);
        // Drift after four turns may leave an angle just below 360.
        Quaternion drifted = At("Turner2").localRotation;
        // Setting -0.01 reads back as 359.99 through the wrap in Degrees, and the door still
        // counts it as zero.
        drifted.eulerAngles = new Vector3(0, -0.01f, 0);
        At("Turner2").localRotation = drifted;
        Run("wait 0.02");
        Assert.Equal(-5f, At("Door2").position.y);
    }

    // 12. Spinners
    [Fact]
    public void SpinnersTurn300DegreesASecond()
    {
        Level(1);
        float z = At("Spinner").localRotation.eulerAngles.z, y = At("Spinner2").localRotation.eulerAngles.y;
        // 50 frames of 1/50 s at 300 degrees a second give 300 degrees, compared after wrapping at
        // 360 to 2 decimal places.
        Run("wait 1");
        Assert.Equal((z + 300) % 360, At("Spinner").localRotation.eulerAngles.z, 2);
        Assert.Equal((y + 300) % 360, At("Spinner2").localRotation.eulerAngles.y, 2);
    }
}
