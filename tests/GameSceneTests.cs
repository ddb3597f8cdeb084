using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests
{
    static Animation Rider<T>() where T : MonoBehaviour, new()
    {
        Animation rider = null;
        Play.Build(() =>
        {
            GameObject go = new GameObject("Rider");
            rider = go.AddComponent<Animation>();
            go.AddComponent<T>();
        });
        return rider;
    }

    [Fact]
    public void FirstRiderPlaysItsPosesInOrderEverySixSeconds()
    {
        Play.Fresh();
        var poses = Play.Poses(Rider<allanimationMale1>(), 7.5);
        Assert.Equal(new[] { "deny", "ready", "block", "dodge", "hit 1", "push", "climb", "pull", "deny" }, poses.Select(p => p.pose));
        Assert.Equal(1.0, poses[0].time, 1);
        Assert.Equal(6.0, poses[8].time - poses[0].time, 2);
    }

    [Fact]
    public void SecondRiderPlaysItsPosesInOrderEveryEightSeconds()
    {
        Play.Fresh();
        var poses = Play.Poses(Rider<allanimationMale2>(), 9.5);
        Assert.Equal(new[] { "block", "ready", "deny", "climb", "pull", "push", "dodge", "hit 1", "block" }, poses.Select(p => p.pose));
        Assert.Equal(8.0, poses[8].time - poses[0].time, 2);
    }

    [Fact]
    public void RotorSpinsUpToItsSpeed()
    {
        Play.Fresh();
        HeliRotate rotor = null;
        Play.Build(() => rotor = new GameObject("Rotor").AddComponent<HeliRotate>());
        rotor.speed = 600;
        Play.Seconds(1 / 60.0);
        Assert.Equal(10 / 60f, rotor.transform.eulerAngles.y, 3);
        Play.Seconds(1);
        float before = rotor.transform.eulerAngles.y;
        Play.Seconds(1);
        Assert.InRange(rotor.transform.eulerAngles.y - before, 600, 610);
    }

    [Fact]
    public void GameSceneShowsTheSavedBike()
    {
        Play.Fresh(("bikes", 2));
        GameObject[] bikes = null;
        Play.Build(() =>
        {
            bikes = Enumerable.Range(0, 3).Select(i => new GameObject("Bike" + i)).ToArray();
            bikes.ToList().ForEach(b => b.SetActive(false));
            new GameObject("activatesh").AddComponent<activatesh>().players = bikes;
        });
        Play.Seconds(1 / 60.0);
        Assert.Equal(new[] { false, false, true }, bikes.Select(b => b.activeSelf));
    }

    [Fact]
    public void BackKeyShowsTheExitAdThenQuits()
    {
        Play.Fresh();
        Play.Build(() => new GameObject("StartAppBack").AddComponent<StartAppBackPlugin>());
        Play.Seconds(1 / 60.0);
        Play.Escape();
        Assert.Contains("exit ad", Play.output.ToString());
        Assert.False(Engine.quit);
        Play.Escape();
        Assert.True(Engine.quit);
    }
}
