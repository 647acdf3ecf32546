// Runs the example's scenes through the stand-in's frame step, as the program does. The tests share
// the stand-in's static state, so they stay in one class, whose tests xunit never runs in parallel.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static GameObject Find(string name) => SceneManager.objects.Find(obj => obj.name == name);

    static int Count(string name) => SceneManager.objects.Count(obj => obj.name == name);

    static string TextOf(string name) => Find(name).GetComponent<Text>().text;

    // Starts in a scene with a frame in which no key is held: a press is only a press after a release.
    static void Begin(string sceneName)
    {
        Program.Begin(sceneName);
        Program.Run("");
    }

    // Keeps the player in the band: each cycle of 10 frames is one press, climbs 2 and falls 2.5.
    static void Fly(int cycles)
    {
        for (var i = 0; i < cycles; i++)
        {
            Program.Run("5 return");
            Program.Run("5");
        }
    }

    [Fact]
    public void SpaceOnTitleStartsMain()
    {
        Begin("Title");
        Assert.Equal("Title", SceneManager.loaded);
        Program.Run("space");
        Assert.Equal("Main", SceneManager.loaded);
    }

    [Fact]
    public void ReturnClimbsAndReleaseFalls()
    {
        Begin("Main");
        Program.Run("5 return");
        Assert.Equal(1.5f, Find("player").transform.position.y, 3);
        Assert.True(Find("bird1").activeSelf);
        Assert.False(Find("bird2").activeSelf);
        Program.Run("5");
        Assert.Equal(-1f, Find("player").transform.position.y, 3);
        Assert.False(Find("bird1").activeSelf);
        Assert.True(Find("bird2").activeSelf);
    }

    [Fact]
    public void EachReturnPressCountsOnce()
    {
        Begin("Main");
        Program.Run("5 return");
        Program.Run("");
        Program.Run("3 return");
        Assert.Equal(2, playerScript.getpushcount());
        Assert.Equal("押した回数：2かい！", TextOf("pushcountText"));
    }

    [Fact]
    public void HudShowsTimeAndPoints()
    {
        Begin("Main");
        Fly(60);
        Assert.Equal("Main", SceneManager.loaded);
        Assert.Equal("じかん：10びょう！", TextOf("timeText"));
        Assert.Equal("とくてん：10てん！", TextOf("pointText"));
    }

    // After the flight, the first line keeps the run going and the second ends it: y -50 is still
    // in the band and -50.5 is not, 47.5 is and 51.5 is not; boll2 is not tagged, boll is.
    [Theory]
    [InlineData(0, "99", "")]
    [InlineData(0, "120 return", "10 return")]
    [InlineData(13, "hit:boll2", "hit:boll")]
    public void LeavingTheBandOrHittingBollEndsTheRun(int cycles, string goesOn, string ends)
    {
        Begin("Main");
        Fly(cycles);
        Program.Run(goesOn);
        Assert.Equal("Main", SceneManager.loaded);
        Program.Run(ends);
        Assert.Equal("Gameover", SceneManager.loaded);
    }

    [Fact]
    public void GeneratorsSpawnClonesThatMoveAndExpire()
    {
        Begin("Main");
        Fly(11);
        Assert.Equal(0, Count("boll"));
        Assert.Equal(0, Count("boll2"));
        Fly(3);
        Assert.Equal(21, Count("boll"));
        var first = Find("boll2");
        Assert.Equal(2f, first.transform.position.x, 3);
        Fly(4);
        Assert.Equal(92, Count("boll"));
        Assert.Equal(61, Count("boll2"));
        Fly(12);
        Assert.Equal(92, Count("boll"));
        Fly(41);
        Assert.Contains(first, SceneManager.objects);
        Fly(1);
        Assert.DoesNotContain(first, SceneManager.objects);
    }

    [Fact]
    public void TitleBirdFliesItsLoop()
    {
        Begin("Title");
        var bird = Find("bird").transform;
        Program.Run("899");
        Assert.Equal((-910f, 0f), (bird.position.x, bird.position.y));
        Program.Run("480");
        Assert.Equal((-910f, 480f), (bird.position.x, bird.position.y));
        Program.Run("900");
        Assert.Equal((-10f, 480f), (bird.position.x, bird.position.y));
        Program.Run("480");
        Assert.Equal((-10f, 0f), (bird.position.x, bird.position.y));
        Program.Run("120");
        Assert.True(bird.position.x < -10);
    }

    [Fact]
    public void BirdSwapFollowsUpAndDown()
    {
        Begin("Title");
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        Program.Run("up");
        Console.SetOut(console);
        Assert.Contains("bird: AudioSource.Play", output.ToString());
        Assert.True(Find("bird1").activeSelf);
        Assert.False(Find("bird2").activeSelf);
        Program.Run("down");
        Assert.False(Find("bird1").activeSelf);
        Assert.True(Find("bird2").activeSelf);
        Program.Run("up down");
        Assert.False(Find("bird1").activeSelf);
        Assert.True(Find("bird2").activeSelf);
    }

    [Fact]
    public void GameoverShowsTheRunAndSpaceRestarts()
    {
        Begin("Main");
        Fly(30);
        Program.Run("100");
        Assert.Equal("Gameover", SceneManager.loaded);
        Assert.Equal("じかん： 6 びょう!", TextOf("Timeresult"));
        Assert.Equal("とくてん： 4 てん!", TextOf("Scoreresult"));
        Assert.Equal("押した回数：30かい！", TextOf("Pushcount"));
        Program.Run("space");
        Assert.Equal("Main", SceneManager.loaded);
    }
}
