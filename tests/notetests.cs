/*
 * Steps a built song scene frame by frame to check notes: scoring by bar colour, what a miss
 * costs, how a hold note wears down, and how the success key lifts its collider and then returns
 * it after a lock.
 */
using UnityEngine;
using Xunit;

public class notetests : scenetest
{
    [Fact]
    public void ANoteScoresOnlyOnTheBarOfItsColour()
    {
        scenes.song();
        gamemaster master = find<gamemaster>();
        master.scoremultiplier = 2;
        notecontroler red = scenes.note("red", -2.4f);
        notecontroler blue = scenes.note("blue", -2.4f);
        // Both notes share one spot, so only their colour can decide which one scores.
        blue.transform.position = red.transform.position;
        frames(6);
        // One hit at multiplier 2 gives 20, so only the red note scored and the blue one is still
        // there.
        Assert.Equal(20, master.totalscore);
        Assert.Equal(1, master.winstreak);
        Assert.True(red == null);
        Assert.False(blue == null);
        Assert.Equal(1, spawned("successtext"));
        Assert.Equal(1, spawned("successburst"));
    }

    [Fact]
    public void AMissCostsHealthAndResetsTheStreak()
    {
        scenes.song();
        gamemaster master = find<gamemaster>();
        uistuff ui = find<uistuff>();
        scenes.note("blue", -5.2f);
        frames(1);
        master.winstreak = 3;
        master.scoremultiplier = 2;
        // Set before the missed frame, so the assertion shows the miss putting it back to 0.3.
        ShockwaveScript.ringsize = 0.5f;
        Vector3 camera = find<Camera>().transform.position;
        frames(1);
        Assert.Equal(new[] { 9, 1, 0, 1 }, new[] { ui.currenthp, ui.numberofmisses, master.winstreak, master.scoremultiplier });
        Assert.Equal(0.3f, ShockwaveScript.ringsize);
        Assert.False(ui.thebarra.holdingparticles.activeSelf);
        Assert.NotEqual(camera, find<Camera>().transform.position);
        Assert.Equal(1, spawned("failburst"));
        frames(30);
        Assert.Equal(camera, find<Camera>().transform.position);
    }

    [Fact]
    public void AHoldNoteBurstsAfterAHundredHeldStepsOrFailsWithoutAMiss()
    {
        scenes.song();
        gamemaster master = find<gamemaster>();
        master.notespeed = 0;
        note2excontrol held = scenes.note("red", -3.5f, true).GetComponent<note2excontrol>();
        frames(1);
        success.releasedkey = true;
        frames(10);
        Assert.Equal(100, held.notehp);
        success.releasedkey = false;
        // While releasedkey was set the note kept its 100; each held frame then takes 1, so 99
        // frames leave 1 and the next frame bursts it.
        frames(99);
        Assert.Equal(1, held.notehp);
        frames(1);
        Assert.True(held == null);
        Assert.Equal(1, master.winstreak);
        Assert.Equal(1, spawned("successburst"));

        // A hold note at the key's resting height fails within two frames without counting a miss.
        scenes.note("red", -4.5f, true);
        frames(2);
        Assert.Equal(1, spawned("failburst"));
        Assert.Equal(0, find<uistuff>().numberofmisses);
    }

    [Theory]
    [InlineData(false, 47)]
    [InlineData(true, 97)]
    public void TheSuccessKeyRaisesTheColliderThenBringsItBack(bool held, int back)
    {
        scenes.song();
        success key = find<success>();
        Input.Press(KeyCode.Space);
        frames(1);
        if (!held) Input.Release(KeyCode.Space);
        frames(23);
        Assert.Equal(-4.5f + 2.76f, key.transform.position.y, 2);
        Input.Release(KeyCode.Space);
        frames(1);
        Input.Press(KeyCode.Space);
        // The frames so far add up to back - 1, so the lock still holds here and lifts on frame
        // back: 47 if the key was let go after one frame, 97 if it was held for 24.
        frames(back - 26);
        Assert.True(key.lockinput);
        frames(1);
        Assert.False(key.lockinput);
        Assert.Equal(-4.5f, key.transform.position.y, 2);
    }
}
