/*
 * Drives the main menu and level-select screen by switching scene objects on and off according to
 * UnlockLevel.control.unlockedLevel, and loads level scenes by name. Start refreshes the saved
 * unlock value, clears the shared attempt count and shows the main menu. From there
 * ChangeLevelScreen, Intro, ActI and ActII each hide the menu chrome and pick a block of SetActive
 * calls by the unlocked level, while the Tutor and Act methods load the chosen scene. The panel
 * methods only read unlockedLevel; nothing here raises it or saves it. Start and the four panel
 * methods need the UnlockLevel singleton to exist already.
 */
using UnityEngine;

public class ChooseLevel : MonoBehaviour {

    /// <summary>
    /// Objects toggled by the panel methods, set in the Inspector. None is null-checked, so an
    /// unassigned one makes the calling method throw at that line and leaves the rest of its
    /// SetActive calls undone.
    /// </summary>
    public GameObject  changePanel;
    public GameObject Tutor;
    public GameObject Act1;
    public GameObject Act2;
    public GameObject Credits;
    public GameObject PlayBtn;
    public GameObject QuitBtn;
    public GameObject A1;
    public GameObject A2;
    public GameObject Creditbtn;
    public GameObject NameImage;
    /// <summary>
    /// Tutorial entries 2 to 4, each paired with BT2 to BT4 below; every Intro block keeps exactly
    /// one of each pair active.
    /// </summary>
    public GameObject T2;
    public GameObject T3;
    public GameObject T4;
    public GameObject A11;
    public GameObject A12;
    public GameObject A13;
    public GameObject A14;
    public GameObject A15;
    /// <summary>
    /// Act II entries, paired with B2_2 to B2_5 the same way inside ActII.
    /// </summary>
    public GameObject A21;
    public GameObject A22;
    public GameObject A23;
    public GameObject A24;
    public GameObject A25;
    /// <summary>
    /// ChangeLevelScreen shows B1 and B2 in place of A1 and A2 until the level reaches 5 and 10
    /// respectively.
    /// </summary>
    public GameObject B1;
    public GameObject B2;
    public GameObject BT2;
    public GameObject BT3;
    public GameObject BT4;
    public GameObject B1_2;
    public GameObject B1_3;
    public GameObject B1_4;
    public GameObject B1_5;
    public GameObject B2_2;
    public GameObject B2_3;
    public GameObject B2_4;
    public GameObject B2_5;




	// Use this for initialization
	public void Start () {
        // When LevelInfo.dat exists, this overwrites the in-memory unlockedLevel with the saved
        // one, so a value changed without UnlockLevel.Save does not survive a return to this
        // scene. Unity runs Awake on a scene's objects before any Start, so control is already set
        // if the singleton is in this scene or carried over from an earlier one.
        UnlockLevel.control.Load();
        // Clears the count in memory only; GameInfo.dat keeps its old value until GameControl.Save
        // runs.
        GameControl.control.Attempts = 0;
        // Leaves every level panel hidden at startup, since MainMenu turns off changePanel, Tutor,
        // Act1, Act2 and Credits.
        MainMenu();
    }
	
	/// <summary>
	/// Shows the act picker. The three checks are not exclusive: a later matching block overwrites
	/// the earlier one, so the last true check decides. For example, 7 runs only the second block
	/// (A1 on, B1 off, A2 off, B2 on), while 12 runs the second and then the third, ending with A1
	/// and A2 on and both B objects off.
	/// </summary>
	public void ChangeLevelScreen()
    {
        NameImage.SetActive(false);
        Creditbtn.SetActive(false);
        QuitBtn.SetActive(false);
        if (UnlockLevel.control.unlockedLevel <= 4)
        {
            changePanel.SetActive(true);
            B1.SetActive(true);
            B2.SetActive(true);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(false);
            A1.SetActive(false);
            A2.SetActive(false);
        }
        if (UnlockLevel.control.unlockedLevel >= 5)
        {
            changePanel.SetActive(true);
            B1.SetActive(false);
            B2.SetActive(true);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(false);
            A1.SetActive(true);
            A2.SetActive(false);

        }
        if (UnlockLevel.control.unlockedLevel >= 10)
        {
            changePanel.SetActive(true);
            B1.SetActive(false);
            B2.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(false);
            A1.SetActive(true);
            A2.SetActive(true);
        }
    }

    /// <summary>
    /// Returns to the title state. Tutor, Act1, Act2 and changePanel are turned off, but the
    /// entries inside them (T2, A11, B1_2 and so on) keep whatever state the last panel method left
    /// until a panel method sets them again.
    /// </summary>
    public void MainMenu()
    {
        QuitBtn.SetActive(true);
        changePanel.SetActive(false);
        NameImage.SetActive(true);
        PlayBtn.SetActive(true);
        Tutor.SetActive(false);
        Act1.SetActive(false);
        Act2.SetActive(false);
        Credits.SetActive(false);
        Creditbtn.SetActive(true);
    }

    /// <summary>
    /// Shows the tutorial panel for unlocked levels 1 to 4, one block per level, with the level 4
    /// block covering anything higher. At level n, T2 up to Tn are on and BT(n+1) up to BT4 are on;
    /// for example, level 3 turns on T2, T3 and only BT4. A level below 1, or a fractional one,
    /// matches no block, so only the menu chrome is hidden.
    /// </summary>
    public void Intro()
    {
        NameImage.SetActive(false);
        Creditbtn.SetActive(false);
        QuitBtn.SetActive(false);
        if (UnlockLevel.control.unlockedLevel == 1)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(true);
            T2.SetActive(false);
            T3.SetActive(false);
            T4.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(false);
            BT2.SetActive(true);
            BT3.SetActive(true);
            BT4.SetActive(true);
        }
        if (UnlockLevel.control.unlockedLevel == 2)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(true);
            T2.SetActive(true);
            T3.SetActive(false);
            T4.SetActive(false);
            Act1.SetActive(false);
            // Only the level 2 block also hides A1 and A2; the other Intro blocks leave them as
            // they were.
            A1.SetActive(false);
            Act2.SetActive(false);
            A2.SetActive(false);
            BT2.SetActive(false);
            BT3.SetActive(true);
            BT4.SetActive(true);
        }
        if (UnlockLevel.control.unlockedLevel == 3)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(true);
            T2.SetActive(true);
            T3.SetActive(true);
            T4.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(false);
            BT2.SetActive(false);
            BT3.SetActive(false);
            BT4.SetActive(true);
        }
        if (UnlockLevel.control.unlockedLevel >= 4)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(true);
            T2.SetActive(true);
            T3.SetActive(true);
            T4.SetActive(true);
            Act1.SetActive(false);
            Act2.SetActive(false);
            BT2.SetActive(false);
            BT3.SetActive(false);
            BT4.SetActive(false);

        }
    }

    public void ActI()
    {
        Creditbtn.SetActive(false);
        QuitBtn.SetActive(false);
        NameImage.SetActive(false);
        if (UnlockLevel.control.unlockedLevel == 5)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(false);
            A13.SetActive(false);
            A14.SetActive(false);
            A15.SetActive(false);
            B1_2.SetActive(true);
            B1_3.SetActive(true);
            B1_4.SetActive(true);
            B1_5.SetActive(true);
            Act2.SetActive(false);
            A2.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel == 6)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(true);
            A13.SetActive(false);
            A14.SetActive(false);
            A15.SetActive(false);
            B1_2.SetActive(false);
            B1_3.SetActive(true);
            B1_4.SetActive(true);
            B1_5.SetActive(true);
            Act2.SetActive(false);
            A2.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel == 7)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(true);
            A13.SetActive(true);
            A14.SetActive(false);
            A15.SetActive(false);
            B1_2.SetActive(false);
            B1_3.SetActive(false);
            B1_4.SetActive(true);
            B1_5.SetActive(true);
            Act2.SetActive(false);
            A2.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel == 8)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(true);
            A13.SetActive(true);
            A14.SetActive(true);
            A15.SetActive(false);
            B1_2.SetActive(false);
            B1_3.SetActive(false);
            B1_4.SetActive(false);
            B1_5.SetActive(true);
            Act2.SetActive(false);
            A2.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel == 9)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(true);
            A13.SetActive(true);
            A14.SetActive(true);
            A15.SetActive(true);
            B1_2.SetActive(false);
            B1_3.SetActive(false);
            B1_4.SetActive(false);
            B1_5.SetActive(false);
            Act2.SetActive(false);
            A2.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel >= 10)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(true);
            A1.SetActive(true);
            A11.SetActive(true);
            A12.SetActive(true);
            A13.SetActive(true);
            A14.SetActive(true);
            A15.SetActive(true);
            B1_2.SetActive(false);
            B1_3.SetActive(false);
            B1_4.SetActive(false);
            B1_5.SetActive(false);
            Act2.SetActive(false);
            A2.SetActive(false);
        }
    }

    /// <summary>
    /// Act II spans levels 11 to 15 with the same one-per-level pattern, using A2x and B2_x. 10, where
    /// the level screen first shows Act II, opens it as 11 does, and values below 10 match no block. A
    /// value of 16 or more runs both of the last two blocks, which set identical states.
    /// </summary>
    public void ActII()
    {
        Creditbtn.SetActive(false);
        QuitBtn.SetActive(false);
        NameImage.SetActive(false);
        if (UnlockLevel.control.unlockedLevel == 10 || UnlockLevel.control.unlockedLevel == 11)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(false);
            A23.SetActive(false);
            A24.SetActive(false);
            A25.SetActive(false);
            B2_2.SetActive(true);
            B2_3.SetActive(true);
            B2_4.SetActive(true);
            B2_5.SetActive(true);
        }

        if (UnlockLevel.control.unlockedLevel == 12)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(true);
            A23.SetActive(false);
            A24.SetActive(false);
            A25.SetActive(false);
            B2_2.SetActive(false);
            B2_3.SetActive(true);
            B2_4.SetActive(true);
            B2_5.SetActive(true);
        }

        if (UnlockLevel.control.unlockedLevel == 13)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(true);
            A23.SetActive(true);
            A24.SetActive(false);
            A25.SetActive(false);
            B2_2.SetActive(false);
            B2_3.SetActive(false);
            B2_4.SetActive(true);
            B2_5.SetActive(true);
        }

        if (UnlockLevel.control.unlockedLevel == 14)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(true);
            A23.SetActive(true);
            A24.SetActive(true);
            A25.SetActive(false);
            B2_2.SetActive(false);
            B2_3.SetActive(false);
            B2_4.SetActive(false);
            B2_5.SetActive(true);
        }

        // This block is also the one reached by the value 15 that UnlockAllLevels writes: all five
        // Act II entries on and no B2_ object shown.
        if (UnlockLevel.control.unlockedLevel >= 15)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(true);
            A23.SetActive(true);
            A24.SetActive(true);
            A25.SetActive(true);
            B2_2.SetActive(false);
            B2_3.SetActive(false);
            B2_4.SetActive(false);
            B2_5.SetActive(false);
        }

        if (UnlockLevel.control.unlockedLevel >= 16)
        {
            changePanel.SetActive(false);
            PlayBtn.SetActive(false);
            Tutor.SetActive(false);
            Act1.SetActive(false);
            Act2.SetActive(true);
            A2.SetActive(true);
            A21.SetActive(true);
            A22.SetActive(true);
            A23.SetActive(true);
            A24.SetActive(true);
            A25.SetActive(true);
            B2_2.SetActive(false);
            B2_3.SetActive(false);
            B2_4.SetActive(false);
            B2_5.SetActive(false);
        }
    }
    /// <summary>
    /// Scene loaders for the level buttons. Each passes a fixed scene name to
    /// Application.LoadLevel, which only loads scenes listed in the build settings. None of them
    /// reads unlockedLevel or resets attempts itself.
    /// </summary>
    public void Tutor1()
    {
        Application.LoadLevel("Tutor_1");
    }
    public void Tutor2()
    {
        Application.LoadLevel("Tutor_2");
    }
    public void Tutor3()
    {
        Application.LoadLevel("Tutor_3");
    }
    public void Tutor4()
    {
        Application.LoadLevel("Tutor_4");
    }

    public void Act11()
    {
        Application.LoadLevel("Act11");
    }
    public void Act12()
    {
        Application.LoadLevel("Act12");
    }
    public void Act13()
    {
        Application.LoadLevel("Act13");
    }
    public void Act14()
    {
        Application.LoadLevel("Act14");
    }
    public void Act15()
    {
        Application.LoadLevel("Act15");
    }

    public void Act21()
    {
        Application.LoadLevel("Act21");
    }
    public void Act22()
    {
        Application.LoadLevel("Act22");
    }
    public void Act23()
    {
        Application.LoadLevel("Act23");
    }
    public void Act24()
    {
        Application.LoadLevel("Act24");
    }
    public void Act25()
    {
        Application.LoadLevel("Act25");
    }

    /// <summary>
    /// Lays the credits over whatever is showing; PlayBtn and QuitBtn are left as they are.
    /// </summary>
    public void CreditOn()
    {
        Credits.SetActive(true);
        Creditbtn.SetActive(false);
        NameImage.SetActive(false);
    }

    /// <summary>
    /// Undoes CreditOn by restoring the credit button and title image, even if a panel method had
    /// hidden them.
    /// </summary>
    public void CreditOff()
    {
        Credits.SetActive(false);
        Creditbtn.SetActive(true);
        NameImage.SetActive(true);
    }
}
