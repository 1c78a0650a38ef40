/*
 * Checks the main menu and the scene-changing buttons. Menu builds the menu scene with the
 * progress singletons, an attempts text and a ChooseLevel passed through WithObjects, then runs
 * one frame. Most tests set UnlockLevel.control.unlockedLevel directly, call a screen method, and
 * read which entries, locks and panels are active. Button tests start each click from a fresh Test
 * scene and read Application.loadedLevelName afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    // The main menu scene: the progress singletons, and ChooseLevel with its objects.
    static ChooseLevel Menu()
    {
        Add<UnlockLevel>("UnlockLevel");
        Add<GameControl>("GameControl").AttemptsText = Add<Text>();
        ChooseLevel menu = WithObjects(Add<ChooseLevel>("ChooseLevel"));
        // This frame runs Awake and Start, so they have run before a test reads
        // UnlockLevel.control or the menu's objects.
        PlayerLoop.Run();
        return menu;
    }

    // Opens a list at each level in turn: each level shows one entry more and hides its lock.
    // Null stands for an entry or lock that has no object.
    static void AssertOneMoreEachLevel(Action open, int from, int to, GameObject[] entries, GameObject[] locks)
    {
        for (int level = from; level <= to; level++)
        {
            UnlockLevel.control.unlockedLevel = level;
            open();
            // shown counts from the list's first level. With from = 5 at level 7 it is 3, so
            // entries 0 to 2 must be active and the locks from index 3 on must still be active.
            int shown = level - from + 1;
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] != null)
                    Assert.Equal(i < shown, entries[i].activeSelf);
                if (locks[i] != null)
                    Assert.Equal(i >= shown, locks[i].activeSelf);
            }
        }
    }

    [Fact]
    public void MenuOpensWithSavedProgressNoAttemptsAndTheTitleState()
    {
        // The saved files are written before Menu runs its frame, so the menu starts from level 7.
        // The attempts file holds 4, yet the count read back is 0.
        File.WriteAllText(dataPath + "/LevelInfo.dat", "{\"unlockedLevel\":7}");
        File.WriteAllText(dataPath + "/GameInfo.dat", "{\"Attempts\":4}");
        ChooseLevel menu = Menu();

        Assert.Equal(7f, UnlockLevel.control.unlockedLevel);
        Assert.Equal(0, GameControl.control.Attempts);
        Assert.All(new[] { menu.PlayBtn, menu.QuitBtn, menu.Creditbtn, menu.NameImage }, go => Assert.True(go.activeSelf));
        Assert.All(new[] { menu.changePanel, menu.Tutor, menu.Act1, menu.Act2, menu.Credits }, go => Assert.False(go.activeSelf));
    }

    [Fact]
    public void LevelSelectFollowsTheUnlockedLevel()
    {
        ChooseLevel menu = Menu();
        // Below 5, 5 to 9, and 10, where both later blocks run.
        foreach (var (level, b1, b2, a1, a2) in new[] { (4, true, true, false, false), (5, false, true, true, false), (10, false, false, true, true) })
        {
            UnlockLevel.control.unlockedLevel = level;
            menu.ChangeLevelScreen();
            Assert.True(menu.changePanel.activeSelf);
            Assert.Equal((b1, b2, a1, a2), (menu.B1.activeSelf, menu.B2.activeSelf, menu.A1.activeSelf, menu.A2.activeSelf));
        }
    }

    [Fact]
    public void TutorialListShowsOneEntryMoreEachLevel()
    {
        ChooseLevel menu = Menu();
        GameObject[] entries = { null, menu.T2, menu.T3, menu.T4 }, locks = { null, menu.BT2, menu.BT3, menu.BT4 };
        // Level 0 leaves all six entry and lock objects active.
        UnlockLevel.control.unlockedLevel = 0;
        menu.Intro();
        Assert.All(new[] { menu.T2, menu.T3, menu.T4, menu.BT2, menu.BT3, menu.BT4 }, go => Assert.True(go.activeSelf));

        // Levels 1 to 4 show one to four entries. The first entry and its lock have no object, so
        // index 0 is null in both arrays.
        AssertOneMoreEachLevel(menu.Intro, 1, 4, entries, locks);
        Assert.True(menu.Tutor.activeSelf);
    }

    [Fact]
    public void ActOneListShowsOneEntryMoreEachLevel()
    {
        ChooseLevel menu = Menu();
        // Level 5 shows A11 only and 9 shows all five. At level 10, shown is 6, so all five
        // entries stay shown and no lock is active.
        AssertOneMoreEachLevel(menu.ActI, 5, 10,
            new[] { menu.A11, menu.A12, menu.A13, menu.A14, menu.A15 },
            new[] { null, menu.B1_2, menu.B1_3, menu.B1_4, menu.B1_5 });
        Assert.True(menu.Act1.activeSelf);
    }

    [Fact]
    public void ActTwoListShowsOneEntryMoreEachLevel()
    {
        ChooseLevel menu = Menu();
        GameObject[] entries = { menu.A21, menu.A22, menu.A23, menu.A24, menu.A25 }, locks = { null, menu.B2_2, menu.B2_3, menu.B2_4, menu.B2_5 };
        // 10, where the level screen first shows Act II, opens it as 11 does.
        AssertOneMoreEachLevel(menu.ActII, 10, 10, entries, locks);
        Assert.True(menu.Act2.activeSelf);
        // Level 11 shows A21 alone and 15 shows all five; 16 keeps all five shown.
        AssertOneMoreEachLevel(menu.ActII, 11, 16, entries, locks);
        Assert.True(menu.Act2.activeSelf);
    }

    [Fact]
    public void CreditsOpenAndClose()
    {
        ChooseLevel menu = Menu();
        menu.CreditOn();
        Assert.Equal((true, false, false), (menu.Credits.activeSelf, menu.Creditbtn.activeSelf, menu.NameImage.activeSelf));
        menu.CreditOff();
        Assert.Equal((false, true, true), (menu.Credits.activeSelf, menu.Creditbtn.activeSelf, menu.NameImage.activeSelf));
    }

    [Fact]
    public void LevelButtonsLoadTheirScenes()
    {
        // Each entry pairs a button method on a freshly added component with the scene it should
        // load; ToAct21.NextAct leads to Act22.
        var buttons = new (Action click, string scene)[]
        {
            (() => Add<ChooseLevel>().Tutor1(), "Tutor_1"), (() => Add<ChooseLevel>().Tutor2(), "Tutor_2"),
            (() => Add<ChooseLevel>().Tutor3(), "Tutor_3"), (() => Add<ChooseLevel>().Tutor4(), "Tutor_4"),
            (() => Add<ChooseLevel>().Act11(), "Act11"), (() => Add<ChooseLevel>().Act12(), "Act12"),
            (() => Add<ChooseLevel>().Act13(), "Act13"), (() => Add<ChooseLevel>().Act14(), "Act14"),
            (() => Add<ChooseLevel>().Act15(), "Act15"), (() => Add<ChooseLevel>().Act21(), "Act21"),
            (() => Add<ChooseLevel>().Act22(), "Act22"), (() => Add<ChooseLevel>().Act23(), "Act23"),
            (() => Add<ChooseLevel>().Act24(), "Act24"), (() => Add<ChooseLevel>().Act25(), "Act25"),
            (() => Add<ToTutor1>().Tutor1(), "Tutor_1"), (() => Add<ToTutor2>().Tutor2(), "Tutor_2"),
            (() => Add<ToTutor3>().Tutor3(), "Tutor_3"), (() => Add<Tutor4>().ToTutor4(), "Tutor_4"),
            (() => Add<ToAct11>().Act11(), "Act11"), (() => Add<ToAct12>().Act12(), "Act12"),
            (() => Add<ToAct13>().Act13(), "Act13"), (() => Add<ToAct14>().Act14(), "Act14"),
            (() => Add<ToAct15>().Act15(), "Act15"), (() => Add<ToAct21>().NextAct(), "Act22"),
            (() => Add<ToAct23>().ToAct_23(), "Act23"), (() => Add<ToAct24>().ToAct_24(), "Act24"),
            (() => Add<ToAct25>().ToAct_25(), "Act25"), (() => Add<MainMenu>().Mainmenu(), "MainMenu"),
        };
        foreach (var (click, scene) in buttons)
        {
            // Loading Test first removes the objects of the previous pass, so each click starts
            // from a known scene.
            Application.LoadLevel("Test");
            Time.timeScale = 0f;
            click();
            Assert.Equal(scene, Application.loadedLevelName);
        }
        // Every pass zeroes the scale before clicking, so this reads what the last button,
        // Mainmenu, left: time running at full speed.
        Assert.Equal(1f, Time.timeScale);

        Application.LoadLevel("Act12");
        // A Spike made in Act12 must be gone once Restart reloads the same scene.
        new GameObject("Spike");
        Add<Restart>().ResetLevel();
        Assert.Equal("Act12", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Spike"));
    }

    [Fact]
    public void PlayLoadsTheFirstTutorialOnceALevelIsChosen()
    {
        Playbtn play = Add<Playbtn>();
        play.StartPlaying();
        // With no chosenLevel set, PlayerPrefs here returns 0 and the loaded scene is still Test.
        Assert.Equal("Test", Application.loadedLevelName);
        PlayerPrefs.SetInt("chosenLevel", 1);
        play.StartPlaying();
        Assert.Equal("Tutor_1", Application.loadedLevelName);
    }
}
