/*
 * Loads the game scene and checks the saved bike, the rotor's rotation rate and the two-step
 * Escape that shows an exit ad and then quits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests
{
    [Fact]
    public void GameSceneShowsTheSavedBike()
    {
        Play.Fresh(("bikes", 2));
        Play.Load("scene");
        Assert.Equal(new[] { false, false, true }, Object.FindObjectOfType<activatesh>().players.Select(b => b.activeSelf));
    }

    [Fact]
    public void RotorSpinsUpToItsSpeed()
    {
        Play.Fresh();
        Play.Load("scene");
        HeliRotate rotor = Object.FindObjectOfType<HeliRotate>();
        // The rotation is expected to start at 10/60 degrees and to gain about speed degrees per
        // second within two seconds.
        Assert.Equal(10 / 60f, rotor.transform.eulerAngles.y, 3);
        Play.Seconds(1);
        float before = rotor.transform.eulerAngles.y;
        Play.Seconds(1);
        Assert.InRange(rotor.transform.eulerAngles.y - before, rotor.speed, rotor.speed + 10);
    }

    [Fact]
    public void BackKeyShowsTheExitAdThenQuits()
    {
        Play.Fresh();
        Play.Load("scene");
        Play.Escape();
        Assert.Contains("exit ad", Play.output.ToString());
        Assert.False(Engine.quit);
        Play.Escape();
        Assert.True(Engine.quit);
    }
}
