/*
 * The edge cases under the jobs. Health below zero through any mix of hazards, hits on a player
 * already below zero, hits from something other than the player, a save that is already higher,
 * save values outside the button range, and a countdown run out. Each case is set up as in
 * JobTests and read after a frame where the result is delayed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : LevelTest
{
    [Fact]
    public void HealthBelowZeroEndsTheRun()
    {
        panels.enabled = false;
        var barrel = new GameObject("Barrel").AddComponent<barrel_script>();
        barrel.canvas = canvas;
        var obstacle = new GameObject("Obstacle").AddComponent<collision_script>();
        obstacle.canvas = canvas;
        obstacle.pause = panels.pause.GetComponent<Button>();
        Level.Hit(barrel, player);
        Level.Hit(barrel, player);
        Level.Hit(obstacle, player);
        // 30 − 10 − 10 − 20 = −10, since barrels take 10 and obstacles 20.
        Assert.Equal(-10, Controller.maxHealth);
        // An obstacle hit while already below zero hides the pause button, and game over follows
        // after a frame.
        Level.Hit(obstacle, player);
        Assert.False(panels.pause.activeSelf);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);

        panels.gameOver_panel.SetActive(false);
        // A barrel hit from −10 shows the game-over panel again.
        Level.Hit(barrel, player);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);

        panels.gameOver_panel.SetActive(false);
        Controller.maxHealth = 7;
        var fence = new GameObject("Fence").AddComponent<security_fence_script>();
        fence.canvas = canvas;
        for (int i = 0; i < 3; i++)
            Level.Hit(fence, player);
        // Fence hits of 5: 7 → 2 → −3; the third hit changes nothing, since the fence is gone once
        // health is below zero.
        Assert.Equal(-3, Controller.maxHealth);
        Application.Frame(0.5f);
        Assert.False(fence.gameObject.activeSelf);
        Assert.True(panels.gameOver_panel.activeSelf);

        // With panels running again, its own Update also shows game over for health −3 within two
        // frames.
        panels.enabled = true;
        panels.gameOver_panel.SetActive(false);
        Application.Frame(0.5f);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);
    }

    [Fact]
    public void OthersThanThePlayerChangeNothing()
    {
        var crate = new GameObject("Crate");
        crate.AddComponent<Collider>();
        var badge = new GameObject("Badge").AddComponent<badge_script>();
        var pickup = new GameObject("Clock").AddComponent<time_increament>();
        var barrel = new GameObject("Barrel").AddComponent<barrel_script>();
        // The crate is not tagged "Player", so no badge, pickup or barrel reacts to it.
        Level.Enter(badge, crate);
        Level.Enter(pickup, crate);
        Level.Hit(barrel, crate);
        Assert.True(badge.gameObject.activeSelf && pickup.gameObject.activeSelf);
        Assert.Equal(70, panels.timeLeft);
        Assert.Equal(30, Controller.maxHealth);
    }

    [Fact]
    public void ReplayingAnEarlierLevelKeepsAHigherSave()
    {
        PlayerPrefs.SetInt("Level", 1);
        // Completing this level with a save of 1 already present leaves the save at 1.
        panels.Level_Complete();
        Assert.Equal(1, PlayerPrefs.GetInt("Level", 0));
    }

    [Fact]
    public void LevelSelectionCapsTheSaveAtTenAndUnlocksButtonZeroWithNoSave()
    {
        Application.LoadLevel(2);
        var selection = Level.Selection();
        Application.Frame(0.5f);
        // With no save, only button 0 is unlocked.
        Assert.Equal(new[] { true, false }, selection.btnns.Take(2).Select(Interactable));

        // A save of 15 is past the last button (index 10), and all eleven unlock.
        PlayerPrefs.SetInt("Level", 15);
        Application.LoadLevel(2);
        selection = Level.Selection();
        Application.Frame(0.5f);
        Assert.All(selection.btnns, button => Assert.True(Interactable(button)));
    }

    [Fact]
    public void CountdownBelowZeroAndHealthAtZeroEndTheRun()
    {
        Application.Frame(0.5f);
        panels.OK();
        // 0.2 − 0.5 runs the countdown below zero, which ends the run and freezes the player.
        panels.timeLeft = 0.2f;
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);
        Assert.Equal(0, Controller.timeScale);

        panels.timeLeft = 70;
        panels.gameOver_panel.SetActive(false);
        // currentHealth 0 shows game over within two frames.
        Controller.currentHealth = 0;
        Application.Frame(0.5f);
        Application.Frame(0.5f);
        Assert.True(panels.gameOver_panel.activeSelf);
        panels.gameOver_panel.SetActive(false);
        // Once shown and hidden, it does not show again for the same health.
        Application.Frame(0.5f);
        Application.Frame(0.5f);
        Assert.False(panels.gameOver_panel.activeSelf);
    }
}
