/*
 * Drives the example's Scene with the commands standard input would send and checks the clock and
 * date texts, the two pointer-driven positions, the playlist and the volume. xUnit makes a new
 * instance per test, so each test gets a fresh Scene, but Time.time keeps growing across tests, so
 * timing is checked only relative to each test's start.
 */
using System;
using UnityEngine;
using Xunit;

// One class, since Time, Input and Camera.main are shared statics; each test runs the example's scene.
public class JobTests
{
    Scene scene = new Scene();

    // Either side of a second or a midnight is right.
    void AssertNow(string format, string text)
    {
        // A text read at 12:00:00.99 and checked at 12:00:01.01 still passes through the
        // one-second-earlier string.
        Assert.Contains(text, new[] { DateTime.Now.AddSeconds(-1).ToString(format), DateTime.Now.ToString(format) });
    }

    [Fact]
    public void TimeShowsOnTextAndTextMesh()
    {
        // 0.02 s rounds to one frame, enough for one Update.
        scene.Run("wait 0.02");
        AssertNow("HH:mm:ss", scene.clock.Clock_text.text);
        AssertNow("HH:mm:ss", scene.clock1.clock_text.text);
    }

    [Fact]
    public void DateShowsOnTextAndTextMesh()
    {
        scene.Run("wait 0.02");
        AssertNow("MMM dd, yyyy", scene.date.date_text.text);
        AssertNow("MMM dd, yyyy", scene.date1.date_text.text);
    }

    [Fact]
    public void FollowerClosesPartOfTheGapEachFrame()
    {
        scene.Run("mouse 600 450");
        scene.Run("wait 0.02");
        // At depth 10 the half height is 10·tan 30° ≈ 5.774, so screen (600, 450) maps to about
        // (3.849, 2.887, 0).
        Vector3 target = Camera.main.ScreenToWorldPoint(new Vector3(600, 450, 10));
        // One 1/60 s frame at rate 8 closes about 12.5% of the gap from the default origin, so x
        // ends near 0.480.
        float part = 1 - MathF.Exp(-8f / 60);
        Assert.Equal(target.x * part, scene.follower.position.x, 4);
        Assert.Equal(target.y * part, scene.follower.position.y, 4);
    }

    [Fact]
    public void MirrorReflectsThePointerThroughItsStart()
    {
        scene.Run("mouse 600 450");
        scene.Run("wait 0.02");
        Vector3 target = Camera.main.ScreenToWorldPoint(new Vector3(600, 450, 10));
        // Reflected through its start (2, 0): 2·2 - 3.849 ≈ 0.151.
        Assert.Equal(4 - target.x, scene.mirror.position.x, 4);
        Assert.Equal(-target.y, scene.mirror.position.y, 4);
        Assert.Equal(0, scene.mirror.position.z);
    }

    [Fact]
    public void PlaylistSkipsWrapsAutoplaysAndStopsWhenAutoplayIsOff()
    {
        Assert.True(scene.source.isPlaying);
        scene.Run("click skip");
        scene.Run("click skip");
        Assert.Equal("Clip 3", scene.source.clip.name);
        scene.Run("click skip");
        Assert.Equal("Clip 1", scene.source.clip.name);
        // Clip 1 lasts 3 s, so 3.1 s carries the player on to Clip 2.
        scene.Run("wait 3.1");
        Assert.Equal("Clip 2", scene.source.clip.name);
        scene.Run("click playpause");
        // 5 s is past Clip 2's 4 s, so an unchanged clip shows nothing advanced it.
        scene.Run("wait 5");
        Assert.Equal("Clip 2", scene.source.clip.name);
        Assert.False(scene.source.isPlaying);
    }

    [Fact]
    public void BackPlaysTheClipBeforeAndSkipTheOneAfter()
    {
        // Back from the first clip wraps to the last.
        scene.Run("click back");
        Assert.Equal("Clip 3", scene.source.clip.name);
        scene.Run("click back");
        Assert.Equal("Clip 2", scene.source.clip.name);
        scene.Run("click skip");
        Assert.Equal("Clip 3", scene.source.clip.name);
    }

    [Fact]
    public void PlayPauseResumesFromWhereItWas()
    {
        scene.Run("wait 1");
        scene.Run("click playpause");
        scene.Run("wait 5");
        scene.Run("click playpause");
        // Paused 1 s into Clip 1's 3 s, it resumes with 2 s left: after 1.9 s it is still on Clip
        // 1, and 0.2 s more ends it.
        scene.Run("wait 1.9");
        Assert.Equal("Clip 1", scene.source.clip.name);
        scene.Run("wait 0.2");
        Assert.Equal("Clip 2", scene.source.clip.name);
    }

    [Fact]
    public void VolumeUpStopsAtOne()
    {
        scene.source.volume = 0.9f;
        scene.Run("click volup");
        // Each click moves 0.05; 0.95 + 0.05 reaches 1 and the setter's clamp holds further clicks
        // at exactly 1.
        Assert.Equal(0.95, scene.source.volume, 4);
        scene.Run("click volup");
        scene.Run("click volup");
        Assert.Equal(1, scene.source.volume);
    }

    [Fact]
    public void VolumeDownStopsAtZero()
    {
        scene.source.volume = 0.1f;
        scene.Run("click voldown");
        // Same step downward; the clamp stops at exactly 0.
        Assert.Equal(0.05, scene.source.volume, 4);
        scene.Run("click voldown");
        scene.Run("click voldown");
        Assert.Equal(0, scene.source.volume);
    }
}
