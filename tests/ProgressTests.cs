/*
 * These tests check that level progress and attempt counts are written to save files in each
 * test's own folder and read back. They also check that the counters show zero after startup, and
 * that only the first control of each kind survives a scene load. Each test adds components to new
 * objects and runs the player loop to start them before it asserts.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using Xunit;

public class ProgressTests : SceneTest
{
    [Fact]
    public void UnlockLevelSavesTheLevelAndANewOneLoadsItBack()
    {
        UnlockLevel first = Add<UnlockLevel>("Progress");
        // Running the loop first lets the component start before a value is set and saved.
        PlayerLoop.Run();
        first.unlockedLevel = 3;
        first.Save();
        Assert.Equal("{\"unlockedLevel\":3}", File.ReadAllText(dataPath + "/LevelInfo.dat"));

        Object.Destroy(first.gameObject);
        // Clearing the shared control lets the second component take over instead of being removed
        // as a duplicate.
        UnlockLevel.control = null;
        UnlockLevel second = Add<UnlockLevel>("Progress");
        PlayerLoop.Run();
        // The 3 can only come from the file that the first component saved.
        Assert.Equal(3f, second.unlockedLevel);

        Add<UnlockAllLevels>().Unlock();
        // The level is read through the shared control, which is now the second component.
        Assert.Equal(15f, UnlockLevel.control.unlockedLevel);
    }

    [Fact]
    public void GameControlSavesAttemptsAndShowsThem()
    {
        GameControl game = Add<GameControl>();
        game.AttemptsText = Add<Text>();
        PlayerLoop.Run();
        Assert.Equal("Attempts : 0", game.AttemptsText.text);

        game.Attempts = 4;
        game.Save();
        // Attempts is cleared before Load, so the 4 must come from the file.
        game.Attempts = 0;
        game.Load();
        game.UpdateText();
        Assert.Equal("Attempts : 4", game.AttemptsText.text);
        game.ResetAttemts();
        Assert.Equal(0, game.Attempts);
    }

    [Fact]
    public void AttemptCountersShowTheCountFromZero()
    {
        AttemtsCounter counter = Add<AttemtsCounter>();
        counter.attemtsText = Add<GUIText>();
        Attemps_Counter tally = Add<Attemps_Counter>();
        // Both counts start at 5, so the later zeros show that startup reset them.
        tally.count = 5;
        Platformer2DUserControl player = Player();
        player.Attempts = 5;
        PlayerLoop.Run();
        Assert.Equal("Attemts: 0", counter.attemtsText.text);
        Assert.Equal(0, tally.count);
        Assert.Equal("Attempts : 0", player.attemptsText.text);

        counter.AddAttemt(2);
        Assert.Equal("Attemts: 2", counter.attemtsText.text);
        player.Attempts = 3;
        player.UpdateAttempts();
        Assert.Equal("Attempts : 3", player.attemptsText.text);
    }

    [Fact]
    public void OneOfEachControlSurvivesSceneLoadsAndDuplicatesGo()
    {
        UnlockLevel unlock = Add<UnlockLevel>("Progress");
        GameControl game = Add<GameControl>("Attempts");
        game.AttemptsText = game.gameObject.AddComponent<Text>();
        new GameObject("Spike");
        PlayerLoop.Run();

        // The plain Spike object is expected to go with the old scene, while the two controls
        // stay.
        Application.LoadLevel("Act11");
        Add<UnlockLevel>("Duplicate");
        Add<GameControl>("Duplicate");
        PlayerLoop.Run();
        Assert.Same(unlock, UnlockLevel.control);
        Assert.Same(game, GameControl.control);
        Assert.NotNull(GameObject.Find("Progress"));
        Assert.NotNull(GameObject.Find("Attempts"));
        Assert.Null(GameObject.Find("Spike"));
        Assert.Null(GameObject.Find("Duplicate"));
    }

    [Fact]
    public void MissingOrUnreadableSavesKeepTheValues()
    {
        UnlockLevel unlock = Add<UnlockLevel>();
        GameControl game = Add<GameControl>();
        game.Attempts = 4;
        // The folder is new and holds no save yet, so both values should keep the level of 1 and
        // the attempts of 4.
        unlock.Load();
        game.Load();
        Assert.Equal((1f, 4), (unlock.unlockedLevel, game.Attempts));

        // Files that cannot be parsed must also leave both values as they were.
        File.WriteAllText(dataPath + "/LevelInfo.dat", "not JSON");
        File.WriteAllText(dataPath + "/GameInfo.dat", "not JSON");
        unlock.Load();
        game.Load();
        Assert.Equal((1f, 4), (unlock.unlockedLevel, game.Attempts));
    }
}
