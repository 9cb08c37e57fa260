using UnityEngine;
using Xunit;

// The stand-in engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void BadgesAreCountedOnceAndTheGoalAppears()
    {
        Application.LoadLevel(3);
        var player = new GameObject("Soldier") { tag = "Player" };
        var collider = player.AddComponent<Collider>();
        var count = player.AddComponent<badge_count>();
        count.total_badge = 1;
        count.point = new GameObject("Goal");
        count.point.SetActive(false);
        var badge = new GameObject("Badge").AddComponent<badge_script>();
        badge.player = player;
        badge.shine = new GameObject("Shine");
        badge.shine.AddComponent<ParticleSystem>();
        badge.shine.SetActive(false);

        Application.Frame(0.5f);
        Assert.Equal(30, badge.transform.eulerAngles.z);
        badge.gameObject.SendMessage("OnTriggerEnter", collider);
        badge.gameObject.SendMessage("OnTriggerEnter", collider);
        Application.Frame(0.5f);

        Assert.Equal(1, count.current_badge);
        Assert.True(badge.shine.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(badge.gameObject.activeSelf);
        Assert.True(count.point.activeSelf);
    }
}
