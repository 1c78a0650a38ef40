/*
 * Checks the level scripts one at a time using SceneTest's helpers. Each test adds only the
 * objects a script needs, runs frames through PlayerLoop, and calls the script's public methods or
 * sends OnTriggerEnter2D by hand. It then asserts on velocities, active flags, time scale, spawned
 * clones and saved files. Timing checks rely on each frame adding 0.02 × Time.timeScale to
 * Time.time, so a paused scene stands still. GameObject.Find sees only live, active objects here,
 * so a destroyed object gives null.
 */
using System.IO;
using UnityEngine;
using UnityStandardAssets._2D;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void RunnerRunsSlidesJumpsAndRemovesProjectiles()
    {
        Platformer2DUserControl player = Player();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        new GameObject("Ground") { layer = groundLayer }.AddComponent<Collider2D>();
        // The first of these frames runs Awake and Start before any FixedUpdate; within three
        // frames the runner reaches its speed of 10.
        PlayerLoop.Run(3);
        Assert.Equal(10f, body.velocity.x);
        player.Sliding(1);
        PlayerLoop.Run(2);
        // The slide leaves 0.36 of the running speed, 3.6. It is compared to four decimal places
        // because the float product is not exact.
        Assert.Equal(10f * .36f, body.velocity.x, 4);
        player.Sliding(0);
        PlayerLoop.Run(2);
        // Releasing the slide restores the full 10 within two frames.
        Assert.Equal(10f, body.velocity.x);

        player.GetComponent<PlatformerCharacter2D>().JumpOnes();
        // A grounded jump leaves an upward speed of 8.
        Assert.Equal(8f, body.velocity.y, 4);

        // After the runner gets this trigger, the object named Spike is gone.
        player.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Spike", "Projectile"));
        Assert.Null(GameObject.Find("Spike"));
    }

    [Fact]
    public void RunnerOffTheGroundNeitherRunsNorJumps()
    {
        Platformer2DUserControl player = Player();
        // No Ground object exists in this test, so after three frames and a jump both velocity
        // components stay 0.
        PlayerLoop.Run(3);
        player.GetComponent<PlatformerCharacter2D>().JumpOnes();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Assert.Equal((0f, 0f), (body.velocity.x, body.velocity.y));
    }

    [Fact]
    public void PauseStopsTimeAndSpikesUntilUnpaused()
    {
        PausePanel pause = WithObjects(Add<PausePanel>());
        SpikeShooter shooter = Add<SpikeShooter>();
        shooter.Spike = new GameObject("Spike");
        // The shot is due 0.1 s ahead, five frames at 0.02 s. The next Run only brings time 0.02 s
        // past now, too early to fire.
        shooter.nextFire = Time.time + 0.1f;
        PlayerLoop.Run();
        Assert.Equal((false, true), (pause.pausePanel.activeSelf, pause.pauseBtn.activeSelf));

        pause.OnPause();
        Assert.Equal((true, false, 0f), (pause.pausePanel.activeSelf, pause.pauseBtn.activeSelf, Time.timeScale));
        // At scale 0 each frame adds 0.02 × 0 to Time.time and skips FixedUpdate, so fifty frames
        // bring the shooter no nearer its due time.
        PlayerLoop.Run(50);
        Assert.Null(GameObject.Find("Spike(Clone)"));

        pause.OnUnpause();
        Assert.Equal((false, true, 1f), (pause.pausePanel.activeSelf, pause.pauseBtn.activeSelf, Time.timeScale));
        // Ten frames at full scale advance 0.2 s, past the 0.08 s still due, so a spike is
        // spawned.
        PlayerLoop.Run(10);
        Assert.NotNull(GameObject.Find("Spike(Clone)"));
    }

    [Fact]
    public void SpikeShooterFiresAtItsPlaceEveryFireRateSeconds()
    {
        SpikeShooter shooter = Add<SpikeShooter>();
        shooter.transform.position = new Vector3(3, 1, 0);
        shooter.Spike = new GameObject("Spike");
        shooter.FireRate = 1f;
        // Twenty frames advance 0.4 s, short of the 0.5 s delay. Ten more reach 0.6 s, and the
        // first spike appears at the shooter's position (3, 1).
        shooter.nextFire = Time.time + 0.5f;
        PlayerLoop.Run(20);
        Assert.Null(GameObject.Find("Spike(Clone)"));
        PlayerLoop.Run(10);
        GameObject spike = GameObject.Find("Spike(Clone)");
        Assert.Equal((3f, 1f), (spike.transform.position.x, spike.transform.position.y));

        // Renaming the first spike means the next Find sees only a new clone. Forty more frames
        // (0.8 s) fall short of the 1 s rate; sixty (1.2 s) pass it.
        spike.name = "First";
        PlayerLoop.Run(40);
        Assert.Null(GameObject.Find("Spike(Clone)"));
        PlayerLoop.Run(20);
        Assert.NotNull(GameObject.Find("Spike(Clone)"));
    }

    [Fact]
    public void BackwardShootersFireOnlyAfterAPlayerEnters()
    {
        ShootBackwards backwards = Add<ShootBackwards>();
        backwards.Spike = new GameObject("Spike");
        FromBehindSpikeShooter behind = Add<FromBehindSpikeShooter>();
        behind.Spike = new GameObject("Thorn");
        // Both are due at once, so only what enters their trigger decides whether they fire. A Box
        // does not start them; a Player does.
        backwards.nextFire = behind.nextFire = Time.time;
        PlayerLoop.Run();
        foreach (Component shooter in new Component[] { backwards, behind })
            shooter.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Box", "Box"));
        PlayerLoop.Run(5);
        Assert.Null(GameObject.Find("Spike(Clone)"));
        Assert.Null(GameObject.Find("Thorn(Clone)"));

        foreach (Component shooter in new Component[] { backwards, behind })
            shooter.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player", "Player"));
        PlayerLoop.Run();
        Assert.NotNull(GameObject.Find("Spike(Clone)"));
        Assert.NotNull(GameObject.Find("Thorn(Clone)"));
    }

    [Fact]
    public void MoversSetOffLeftAndRight()
    {
        ProjectilesMover projectile = Add<ProjectilesMover>();
        Rigidbody2D projectileBody = projectile.gameObject.AddComponent<Rigidbody2D>();
        ForwardMover mover = Add<ForwardMover>();
        Rigidbody2D moverBody = mover.gameObject.AddComponent<Rigidbody2D>();
        // The same speed of 3 sends the projectile left (-3) and the forward mover right (+3),
        // with no vertical speed.
        projectile.speed = mover.speed = 3f;
        PlayerLoop.Run();
        Assert.Equal((-3f, 0f), (projectileBody.velocity.x, projectileBody.velocity.y));
        Assert.Equal((3f, 0f), (moverBody.velocity.x, moverBody.velocity.y));
    }

    [Fact]
    public void WallsRemoveOnlyTheirOwnTag()
    {
        AntiProjectileWall wall = Add<AntiProjectileWall>();
        wall.explosion = new GameObject("Explosion");
        Collider2D projectile = Add<Collider2D>("Projectile", "Projectile");
        // Placed at x = 2 so the test can check that the explosion clone appears where the
        // projectile was.
        projectile.transform.position = new Vector3(2, 0, 0);
        Collider2D trash = Add<Collider2D>("Trash", "Trash");
        // The Trash message comes first, to show that the wall ignores it.
        wall.gameObject.SendMessage("OnTriggerEnter2D", trash);
        wall.gameObject.SendMessage("OnTriggerEnter2D", projectile);
        Assert.NotNull(GameObject.Find("Trash"));
        Assert.Null(GameObject.Find("Projectile"));
        Assert.Equal(2f, GameObject.Find("Explosion(Clone)").transform.position.x);

        AntiTrash antiTrash = Add<AntiTrash>();
        // AntiTrash, in turn, leaves the Player alone and removes the Trash.
        antiTrash.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player", "Player"));
        antiTrash.gameObject.SendMessage("OnTriggerEnter2D", trash);
        Assert.NotNull(GameObject.Find("Player"));
        Assert.Null(GameObject.Find("Trash"));
    }

    [Fact]
    public void ExplosionKillsThePlayerAndOpensThePausePanelFoundByTag()
    {
        // The panel stays active while the first frame runs Awake and Start, because FindWithTag
        // here skips inactive objects. It is hidden afterwards so the test can see the explosion
        // reopen it.
        GameObject panel = new GameObject("PausePanel") { tag = "PausePanel" };
        Explosion explosion = Add<Explosion>();
        explosion.death = new GameObject("Death");
        explosion.explosion = new GameObject("Blast");
        PlayerLoop.Run();
        panel.SetActive(false);

        Collider2D player = Add<Collider2D>("Player", "Player");
        player.transform.position = new Vector3(4, 2, 0);
        explosion.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Null(GameObject.Find("Player"));
        Assert.True(panel.activeSelf);
        // Both spawned effects take the player's position, x = 4.
        Assert.Equal(4f, GameObject.Find("Death(Clone)").transform.position.x);
        Assert.Equal(4f, GameObject.Find("Blast(Clone)").transform.position.x);
    }

    [Fact]
    public void FinishShowsTheFinishAndUnlocksLevelTwoFromOneOnly()
    {
        Add<UnlockLevel>();
        Finish finish = WithObjects(Add<Finish>());
        PlayerLoop.Run();
        finish.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player", "Player"));
        Assert.Null(GameObject.Find("Player"));
        Assert.Equal((false, true, true, true, false), (finish.Camera.activeSelf, finish.FinishCamera.activeSelf,
            finish.finishPanel.activeSelf, finish.finishBG.activeSelf, finish.pauseBtn.activeSelf));
        // The finish slows time to 0.2 rather than stopping it.
        Assert.Equal(0.2f, Time.timeScale);
        // Progress is saved as JSON holding level 2 only.
        Assert.Equal("{\"unlockedLevel\":2}", File.ReadAllText(dataPath + "/LevelInfo.dat"));

        // With level 3 already unlocked, a second finish leaves it at 3 rather than dropping it to
        // 2.
        UnlockLevel.control.unlockedLevel = 3;
        finish.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player", "Player"));
        Assert.Equal(3f, UnlockLevel.control.unlockedLevel);
    }

    [Fact]
    public void PressureButtonIsPressedByABox()
    {
        Button button = Add<Button>();
        Animator anim = button.gameObject.AddComponent<Animator>();
        PlayerLoop.Run();
        button.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Box", "Box"));
        // A Box entering sets the animator's OnButton flag.
        Assert.True(anim.GetBool("OnButton"));
    }

    [Fact]
    public void BackgroundOffsetFollowsTime()
    {
        ScrollBackground background = Add<ScrollBackground>();
        Renderer renderer = background.gameObject.AddComponent<Renderer>();
        background.speed = 0.5f;
        PlayerLoop.Run(10);
        float time = Time.time;
        PlayerLoop.Run();
        // Update reads Time.time before the frame's end adds 0.02. The offset therefore equals
        // speed times the time read just before that frame; for example, 0.2 s gives 0.1.
        Assert.Equal(time * 0.5f, renderer.material.mainTextureOffset.x, 4);
    }

    [Fact]
    public void AnnouncementShowsAndHides()
    {
        Anouncement announcement = WithObjects(Add<Anouncement>());
        announcement.AnouncementScreenOff();
        Assert.False(announcement.announcementScreen.activeSelf);
        announcement.AnouncementScreenOn();
        Assert.True(announcement.announcementScreen.activeSelf);
    }

    [Fact]
    public void FontSampleShowsTheCreditLine()
    {
        scriptTexttest sample = Add<scriptTexttest>();
        sample.bubbleText = sample.gameObject.AddComponent<UnityEngine.UI.Text>();
        PlayerLoop.Run();
        // The sample text opens with symbol glyphs and carries a credit line after a line break.
        Assert.StartsWith("☺☻♥♦", sample.bubbleText.text);
        Assert.Contains("\nThanks for using fonts from", sample.bubbleText.text);
    }
}
