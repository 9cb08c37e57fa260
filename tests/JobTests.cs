/*
 * Each test starts from LevelTest's player, with maxHealth 30, and its canvas in build index 3,
 * adds the scripts it needs, and drives them as the engine would. Level.Enter and Level.Hit
 * deliver trigger and collision messages at once, and Application.Frame runs Start, Update and any
 * due Invokes. The asserts then read active flags, health, the timer and the saved level. A key
 * press needs a frame after it, and whatever shows up only after a frame needs that Frame call
 * before the assert.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of ../shared/jobs.md.</summary>
public class JobTests : LevelTest
{
    [Fact]
    public void Screenshot()
    {
        var shot = new GameObject("Camera").AddComponent<SCREEN_SHOT>();
        shot.name = "job_test_shot";
        File.Delete("job_test_shot.png");
        // With no key pressed, this frame must write no file.
        Application.Frame(0.5f);
        Assert.False(File.Exists("job_test_shot.png"));

        // Press only queues the key; the next Frame moves it into the key read by GetKeyDown, so
        // Update sees P in that frame.
        Input.Press(KeyCode.P);
        Application.Frame(0.5f);
        Assert.True(File.Exists("job_test_shot.png"));
        File.Delete("job_test_shot.png");
    }

    [Fact]
    public void BadgesAndGoal()
    {
        var count = player.GetComponent<badge_count>();
        count.total_badge = 1;
        var badge = new GameObject("Badge").AddComponent<badge_script>();
        badge.player = player;
        badge.shine = Level.Effect("Shine");

        Application.Frame(0.5f);
        // One 0.5 s frame turns the badge to 30 degrees on z.
        Assert.Equal(30, badge.transform.eulerAngles.z);
        Assert.False(count.point.activeSelf);
        Level.Enter(badge, player);
        // The second entry must not count again: current_badge stays at 1.
        Level.Enter(badge, player);
        Application.Frame(0.5f);

        Assert.Equal(1, count.current_badge);
        Assert.True(badge.shine.activeSelf && badge.shine.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(badge.gameObject.activeSelf);
        // With total_badge 1, the first badge makes current equal total, and the goal point is
        // shown.
        Assert.True(count.point.activeSelf);
    }

    [Fact]
    public void BarrelHits()
    {
        panels.enabled = false; // only the barrel ends the run
        var barrel = new GameObject("Barrel").AddComponent<barrel_script>();
        barrel.canvas = canvas;
        Level.Hit(barrel, player);
        // Each barrel hit takes 10: 30 → 20.
        Assert.Equal(20, Controller.maxHealth);
        Level.Hit(barrel, player);
        Level.Hit(barrel, player);
        Application.Frame(0.5f);
        // 30 − 10 − 10 − 10 = 0, and at exactly 0 the game-over panel stays hidden.
        Assert.Equal(0, Controller.maxHealth);
        Assert.False(panels.gameOver_panel.activeSelf);

        // The fourth hit takes health below zero (−10), and the game-over panel shows after a
        // frame.
        Level.Hit(barrel, player);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);
    }

    [Fact]
    public void ObstacleHits()
    {
        panels.enabled = false;
        Controller.maxHealth = 20;
        var obstacle = new GameObject("Obstacle").AddComponent<collision_script>();
        obstacle.canvas = canvas;
        obstacle.pause = panels.pause.GetComponent<Button>();
        Level.Hit(obstacle, player);
        // One obstacle hit takes 20, so 20 → 0, and the pause button stays visible at 0.
        Assert.Equal(0, Controller.maxHealth);
        Assert.True(panels.pause.activeSelf);

        // A second hit goes below zero (−20), hides the pause button at once and shows game over
        // after a frame.
        Level.Hit(obstacle, player);
        Assert.False(panels.pause.activeSelf);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);
    }

    [Fact]
    public void SecurityFence()
    {
        panels.enabled = false;
        Controller.maxHealth = 5;
        var fence = new GameObject("Fence").AddComponent<security_fence_script>();
        fence.canvas = canvas;
        // A fence hit takes 5: 5 → 0.
        Level.Hit(fence, player);
        Assert.Equal(0, Controller.maxHealth);

        // Below zero (−5), the fence ends up inactive and the game-over panel shows after a frame.
        Level.Hit(fence, player);
        Application.Frame(0.5f);
        Assert.False(fence.gameObject.activeSelf);
        Assert.True(panels.gameOver_panel.activeSelf);
    }

    [Fact]
    public void DeadlyContact()
    {
        panels.enabled = false;
        var ground = new GameObject("Ground").AddComponent<gameOver_script>();
        ground.canvas = canvas;
        var water = new GameObject("Water").AddComponent<water_gameover_script>();
        water.canvas = canvas;
        // Ground and water end the run on one contact, even at full health (30); the panel is
        // hidden before each one so each contact shows it on its own.
        foreach (Component deadly in new Component[] { ground, water })
        {
            panels.gameOver_panel.SetActive(false);
            Level.Hit(deadly, player);
            Application.Frame(0.5f);
            Assert.True(panels.gameOver_panel.activeSelf);
        }
    }

    [Fact]
    public void MovementZones()
    {
        var walk = new RuntimeAnimatorController { name = "walk" };
        var crawl = new RuntimeAnimatorController { name = "crawl" };
        var animator = player.GetComponent<Animator>();
        var crouch = new GameObject("Crouch").AddComponent<crouch_script>();
        crouch.other_anim = crawl;
        crouch.fence = new GameObject("Fence");
        crouch.fence.AddComponent<MeshCollider>();
        // The crouch zone gives the player's Animator the crawl controller, turns off the fence's
        // MeshCollider and hides the zone itself.
        Level.Enter(crouch, player);
        Assert.Same(crawl, animator.runtimeAnimatorController);
        Assert.False(crouch.fence.GetComponent<MeshCollider>().enabled);
        Assert.False(crouch.gameObject.activeSelf);

        var exit = new GameObject("Crouch exit").AddComponent<crouch_e_script>();
        exit.defult = walk;
        Level.Enter(exit, player);
        Assert.Same(walk, animator.runtimeAnimatorController);
        Assert.False(exit.gameObject.activeSelf);

        var swim = new GameObject("Water").AddComponent<swimming_script>();
        swim.defult = walk;
        swim.other_anim = crawl;
        Level.Enter(swim, player);
        Assert.Same(crawl, animator.runtimeAnimatorController);

        var door = new GameObject("Door").AddComponent<changeanimaor>();
        door.other_anim = crawl;
        door.gameObject.AddComponent<Animator>();
        door.gameObject.AddComponent<AudioSource>();
        var finish = new GameObject("Finish") { tag = "finish" };
        finish.AddComponent<Collider>();
        // The door reacts to the "finish"-tagged object, not the player, and changes its own
        // Animator and plays its own AudioSource.
        Level.Enter(door, finish);
        Assert.Same(crawl, door.GetComponent<Animator>().runtimeAnimatorController);
        Assert.True(door.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ActionButtonZones()
    {
        var climb = new GameObject("Climb").AddComponent<climb_up_script>();
        climb.climb = Level.Hidden("Climb button").AddComponent<Button>();
        Level.Enter(climb, player);
        Assert.True(climb.climb.gameObject.activeSelf);

        var jumpOn = new GameObject("Jump on").AddComponent<jump_active>();
        var jumpOff = new GameObject("Jump off").AddComponent<jump_deactive>();
        // Both zones share one button object, so the Image that one enables is the one the other
        // disables.
        jumpOn.Action_btn = jumpOff.Action_btn = new GameObject("Jump button");
        var image = jumpOn.Action_btn.AddComponent<Image>();
        image.enabled = false;
        Level.Enter(jumpOn, player);
        Assert.True(jumpOn.Action && image.enabled);
        // Action is set true first so the assert can see the exit zone clear it.
        jumpOff.Action = true;
        Level.Enter(jumpOff, player);
        Assert.False(jumpOff.Action || image.enabled);

        var wall = new GameObject("Wall").AddComponent<collider_script>();
        wall.collide = new GameObject("Ledge");
        wall.collide.AddComponent<BoxCollider>().enabled = false;
        Level.Enter(wall, player);
        Assert.True(wall.collide.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void TimePickup()
    {
        var pickup = new GameObject("Clock").AddComponent<time_increament>();
        pickup.canvas = canvas;
        pickup.time = 15;
        pickup.fire = Level.Effect("Fire");
        Level.Enter(pickup, player);
        // The timer starts at 70 and the pickup adds its 15 once: 70 + 15 = 85, even after a
        // second entry.
        Level.Enter(pickup, player);
        Assert.Equal(85, panels.timeLeft);
        Assert.True(pickup.fire.activeSelf && pickup.fire.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(pickup.gameObject.activeSelf);
    }

    [Fact]
    public void LevelEnd()
    {
        var final = new GameObject("Final point").AddComponent<final_point>();
        final.canvas = canvas;
        final.pause = panels.pause.GetComponent<Button>();
        final.invoke_time = 1;
        // The first frame runs panels' Start; OK then lets the level run before the final point is
        // reached.
        Application.Frame(0.5f);
        panels.OK();
        // Reaching the final point hides the pause button at once and schedules completion
        // invoke_time (1 s) later.
        Level.Enter(final, player);
        Assert.False(panels.pause.activeSelf);
        Application.Frame(0.5f);
        // Half a second after entry, completion is not yet due.
        Assert.False(panels.levelComplete_panel.activeSelf);

        Application.Frame(0.5f);
        // One second after entry, the Invoke is due, the level-complete panel shows, the player is
        // frozen (timeScale 0) and the save is set to 1.
        Assert.True(panels.levelComplete_panel.activeSelf);
        Assert.Equal(0, Controller.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Level", 0));
    }

    [Fact]
    public void LevelScreen()
    {
        // After the first frame the objective panel is shown, the player is frozen and the timer
        // reads 70.
        Application.Frame(0.4f);
        Assert.True(panels.objective_panel.activeSelf);
        Assert.Equal(0, Controller.timeScale);
        Assert.Equal("70", panels.timer_text.text);

        panels.OK();
        Assert.False(panels.objective_panel.activeSelf);
        Assert.Equal(1, Controller.timeScale);
        panels.Pause();
        Assert.True(panels.pause_panel.activeSelf && !panels.pause.activeSelf);
        Assert.Equal(0, Controller.timeScale);
        // An 80 s frame while paused must not run the 70 s timer out.
        Application.Frame(80);
        Assert.False(panels.gameOver_panel.activeSelf);
        panels.Resume();
        Assert.True(!panels.pause_panel.activeSelf && panels.pause.activeSelf);
        Assert.Equal(1, Controller.timeScale);

        // Only running time counts: 70 − 0.6 = 69.4 shows as "69".
        Application.Frame(0.6f);
        Assert.Equal("69", panels.timer_text.text);
    }

    [Fact]
    public void SceneNavigation()
    {
        // Restart reloads build index 3, and LoadLevel drops every object, so no Player is found.
        panels.Restart();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
        panels.NextLevel();
        Assert.Equal(4, Application.loadedLevel);
        panels.MainMenu();
        Assert.Equal(1, Application.loadedLevel);
        panels.Exit();
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void LevelSelection()
    {
        // A save of 1 unlocks buttons 0 and 1 and leaves button 2 locked.
        PlayerPrefs.SetInt("Level", 1);
        Application.LoadLevel(2);
        var selection = Level.Selection();
        Application.Frame(0.5f);
        Assert.Equal(new[] { true, true, false }, selection.btnns.Take(3).Select(Interactable));

        selection.level_click(4);
        Assert.Equal(4, Application.loadedLevel);
        // A new selection is built because loading level 4 dropped the previous one.
        Level.Selection().Back();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FinishMarkers()
    {
        var markers = new[] { new GameObject("A") { tag = "finish" }, new GameObject("B") { tag = "finish" } };
        // The inactive marker is not found, since the tag search only returns active objects; the
        // two others come back in creation order.
        Level.Hidden("Hidden").tag = "finish";
        var detect = new GameObject("Detector").AddComponent<detect_fp>();
        Application.Frame(0.5f);
        Assert.Equal(markers, detect.fp_game);
    }
}
