/*
 * Checks the player controls in built scenes: colour keys and buttons, the HUD, game over, pause,
 * the buttons of both menus and the stage-select loading bar. Scenes come from scenes.song, or
 * from LoadScene with scenes.Build hooked to sceneLoaded.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class uitests : scenetest
{
    [Fact]
    public void KeysAndButtonsSwitchTheBarsColourAndLane()
    {
        scenes.song();
        frames(1);
        movewithmouse bar = find<movewithmouse>();
        // After one frame the bar is red, with a red trail, at x = -2.349.
        Assert.Equal(("redbar", Color.red, Color.red, -2.349f), (bar.tag, bar.GetComponent<SpriteRenderer>().color, bar.thetrail.startColor, bar.transform.position.x));
        KeyCode[] keys = { KeyCode.W, KeyCode.E, KeyCode.R, KeyCode.Q };
        string[] tags = { "bluebar", "greenbar", "yellowbar", "redbar" };
        // Each key is held for one frame: W, E, R and Q give blue, green, yellow and back to red,
        // and the bar's x must match that colour's entry in scenes.lanes.
        for (int i = 0; i < keys.Length; i++)
        {
            Input.Press(keys[i]);
            frames(1);
            Input.Release(keys[i]);
            Assert.Equal(tags[i], bar.tag);
            Assert.Equal(scenes.lanes[tags[i].Replace("bar", "")], bar.transform.position.x);
        }
        // Invoking the listeners directly, with no frame, recolours the sprite and the trail's
        // end.
        find<uistuff>().yellowbutton.onClick.Invoke();
        Assert.Equal((Color.yellow, Color.yellow), (bar.GetComponent<SpriteRenderer>().color, bar.thetrail.endColor));
    }

    [Fact]
    public void TheHudShowsScoreHealthAndACombo()
    {
        scenes.song();
        frames(1);
        uistuff ui = find<uistuff>();
        ui.thegamemaster.totalscore = 30;
        ui.currenthp = 7;
        frames(1);
        // With the streak at 0, neither the combo counter nor the multiplier shows.
        Assert.Equal(("30", 7f, false, false), (ui.thescore.text, ui.hpbar.value, ui.combocounter.enabled, ui.multiplier.enabled));
        ui.thegamemaster.winstreak = 5;
        // The counter shows "5combo" after 20 frames, but its animator gets the "scored" trigger
        // only within the next 3.
        frames(20);
        Assert.Equal((true, "5combo"), (ui.combocounter.enabled, ui.combocounter.text));
        Assert.Empty(ui.combocounter.GetComponent<Animator>().triggers);
        frames(3);
        Assert.Equal(new[] { "scored" }, ui.combocounter.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void GameOverStopsTheSongAndTheNotes()
    {
        scenes.song();
        notecontroler note = scenes.note("green", 4);
        GameObject shown = note.gameObject;
        frames(1);
        uistuff ui = find<uistuff>();
        ui.currenthp = 0;
        frames(2);
        Assert.True(ui.thegamemaster.gameover);
        Assert.True(shown == null);
        Assert.True(find<camerazoom>().iszooming);
        // Below the default size of 5, so the zoom has already narrowed the view.
        Assert.True(find<Camera>().orthographicSize < 5);
        Assert.False(ui.thesong.isPlaying);
        Assert.True(ui.gameover.activeSelf);
    }

    [Fact]
    public void MenuButtonsReloadLeaveOrQuitAtFullSpeed()
    {
        string loaded = null;
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        SceneManager.sceneLoaded += scenes.Build;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;
        SceneManager.LoadScene("song");
        uistuff ui = find<uistuff>();
        pausemenu pause = find<pausemenu>();
        // Both menus list restart, stage select and quit in that order, matching expected below,
        // and the methods are called directly as Action delegates.
        Action[][] menus = { new Action[] { ui.restartsongbutton, ui.stageselectionbutton, ui.quitgamebutton }, new Action[] { pause.restartsongbutton, pause.stageselectionbutton, pause.quitgamebutton } };
        foreach (Action[] menu in menus)
        {
            SceneManager.LoadScene("song");
            string[] expected = { "song", "songselect", null };
            for (int i = 0; i < 3; i++)
            {
                loaded = null;
                // Zeroing the time scale first shows that each button sets it back to 1; quit
                // loads nothing, so loaded stays null.
                Time.timeScale = 0;
                menu[i]();
                Assert.Equal((expected[i], 1f), (loaded, Time.timeScale));
            }
            Assert.True(quit);
            quit = false;
        }
        // Application.quitting is a static event, so the handler is removed before the test ends.
        Application.quitting -= quitting;
    }

    [Fact]
    public void EscapePausesUntilContinue()
    {
        scenes.song();
        notecontroler note = scenes.note("green", 4);
        frames(2);
        Input.Press(KeyCode.Escape);
        frames(1);
        pausemenu pause = find<pausemenu>();
        float y = note.transform.position.y, at = pause.thesong.time;
        frames(5);
        Assert.Equal((0f, false, true, true), (Time.timeScale, pause.thesong.isPlaying, pause.thepausemenu.activeSelf, pause.gamepaused));
        Assert.Equal(y, note.transform.position.y);
        pause.continuebutton();
        frames(1);
        Assert.Equal((1f, true, false, false), (Time.timeScale, pause.thesong.isPlaying, pause.thepausemenu.activeSelf, pause.gamepaused));
        // One frame after continue, both the note and the song move on again.
        Assert.True(note.transform.position.y < y && pause.thesong.time > at);
    }

    [Fact]
    public void StageSelectShowsTheLoadingUntilTheSongLoads()
    {
        SceneManager.sceneLoaded += scenes.Build;
        SceneManager.LoadScene("songselect");
        uistageselect stage = find<uistageselect>();
        stage.GetComponent<Button>().onClick.Invoke();
        Assert.True(stage.theloadingscreen.activeSelf);
        frames(2);
        // The slider gains a third per frame from the second frame on, and the song scene becomes
        // active only on the fourth frame.
        Assert.Equal(1 / 3f, stage.theslider.value, 3);
        frames(1);
        Assert.Equal(2 / 3f, stage.theslider.value, 3);
        Assert.Equal("songselect", SceneManager.GetActiveScene().name);
        frames(1);
        Assert.Equal("song", SceneManager.GetActiveScene().name);
        Assert.NotNull(find<uistuff>());
    }
}
