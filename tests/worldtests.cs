/*
 * Checks scene-wide parts: the single high-score manager and its save file, menu music, the band
 * visualizer, the beat light, the pooled ring, the screen transition, timed tips and a popup. The
 * last two tests add components to new objects by hand instead of building a scene.
 */
using System.IO;
using System.Linq;
using JalbeTix.UIControllerExamples.CSS;
using JalbeTix.UIControllerExamples.Popup;
using Lean.Pool;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class worldtests : scenetest
{
    [Fact]
    public void OneHighScoreManagerSurvivesAndSavesItsData()
    {
        SceneManager.sceneLoaded += scenes.Build;
        SceneManager.LoadScene("songselect");
        // The manager made by the first load must be the only one left after leaving and
        // returning, and must still be the static datamanager.
        saveloadmanager manager = saveloadmanager.datamanager;
        SceneManager.LoadScene("song");
        SceneManager.LoadScene("songselect");
        frames(1);
        Assert.Equal(new[] { manager }, Object.FindObjectsOfType<saveloadmanager>());
        Assert.Same(manager, saveloadmanager.datamanager);

        manager.highscore = 3;
        // The data folder is a new temporary one, so loading before any save leaves the 3 in
        // place.
        manager.loaddata();
        Assert.Equal(3, manager.highscore);
        manager.highcombo = 7;
        manager.savedata();
        // savedata writes the fields as text to playerInfo.dat under persistentDataPath, with
        // highcombo appearing as "highcombo":7.
        Assert.Contains("\"highcombo\":7", File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat"));
        manager.highscore = manager.highcombo = 0;
        manager.loaddata();
        Assert.Equal((3, 7), (manager.highscore, manager.highcombo));
    }

    [Fact]
    public void MenuMusicPlaysARandomClip()
    {
        scenes.songselect();
        frames(1);
        playrandomsound music = find<playrandomsound>();
        AudioSource source = music.GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        Assert.Contains(source.clip, music.thesounds);
        frames(10);
        music.playrandommusic();
        // Calling it again restarts playback from time 0 with a clip from thesounds.
        Assert.Equal((true, 0f), (source.isPlaying, source.time));
        Assert.Contains(source.clip, music.thesounds);
    }

    [Fact]
    public void TheVisualizerFollowsTheSongsBands()
    {
        scenes.song();
        frames(2);
        paramcube[] cubes = Object.FindObjectsOfType<paramcube>();
        Assert.True(audiopeer.freqband.Sum() > 0);
        // Each cube scales one axis as 1 + 10 times its band: cube 0's x from freqband[1], and
        // cube 1's y from thebandbuffer[3].
        Assert.Equal(audiopeer.freqband[1] * 10 + 1, cubes[0].transform.localScale.x, 4);
        Assert.Equal(audiopeer.thebandbuffer[3] * 10 + 1, cubes[1].transform.localScale.y, 4);
        find<AudioSource>().Stop();
        float buffer = audiopeer.thebandbuffer.Max();
        frames(1);
        // Once the source stops, the bands drop to 0 within one frame, while the buffer falls more
        // slowly, staying above 0.001 and no higher than its old peak.
        Assert.Equal(0, audiopeer.freqband.Max());
        Assert.InRange(audiopeer.thebandbuffer.Max(), 0.001f, buffer);
    }

    [Fact]
    public void TheLightFlipsAndTakesAColourOnEachBeat()
    {
        scenes.song();
        Light light = find<Light>();
        frames(24);
        Assert.True(light.enabled);
        // The light stays on for 24 frames and switches off on the 25th, taking one of the
        // colores.
        frames(1);
        Assert.False(light.enabled);
        Assert.Contains(light.color, find<testlight>().colores);
    }

    [Fact]
    public void TheRingGrowsThenGoesBackToThePool()
    {
        scenes.song();
        GameObject ring = LeanPool.Spawn(scenes.thesuccessburst, new Vector3(), Quaternion.identity);
        frames(20);
        // Twenty frames grow the ring to 0.3; on the 21st it goes back to the pool, reset to 0.1,
        // and the next spawn reuses the same object.
        Assert.Equal(0.3f, ring.transform.localScale.x, 3);
        frames(1);
        Assert.Equal((false, 0.1f), (ring.activeSelf, ring.transform.localScale.x));
        Assert.Same(ring, LeanPool.Spawn(scenes.thesuccessburst, new Vector3(), Quaternion.identity));
    }

    [Fact]
    public void TheTransitionUncoversThenCoversTheScreen()
    {
        scenes.song();
        Material cover = find<SimpleBlit1>().TransitionMaterial;
        frames(1);
        // _Cutoff starts at 1 and nears 0 after 55 more frames; once the level is ending, it rises
        // to about a half in 25 frames and to near 1 in 35 more.
        Assert.Equal(1, cover.GetFloat("_Cutoff"));
        frames(55);
        Assert.InRange(cover.GetFloat("_Cutoff"), 0, 0.05f);
        find<gamemaster>().islevelending = true;
        frames(25);
        Assert.InRange(cover.GetFloat("_Cutoff"), 0.4f, 0.6f);
        frames(35);
        Assert.InRange(cover.GetFloat("_Cutoff"), 0.95f, 1);
    }

    [Fact]
    public void TipsShowForTwoSecondsEverySix()
    {
        tutorialtimer tutorial = new GameObject("tutorial").AddComponent<tutorialtimer>();
        tutorial.tutorialtext = tutorial.gameObject.AddComponent<UnityEngine.UI.Text>();
        string shown = "";
        for (int frame = 1; frame <= 1800; frame++)
        {
            frames(1);
            // Tips appear on frames 151, 451 and so on up to 1651, and clear 100 frames later,
            // from 251 to 1751, so the text is empty again by frame 1800.
            if (tutorial.tutorialtext.text != "" && shown == "") Assert.Equal(0, (frame - 151) % 300);
            if (tutorial.tutorialtext.text == "" && shown != "") Assert.Equal(100, (frame - 151) % 300);
            shown = tutorial.tutorialtext.text;
        }
        Assert.Equal("", shown);
    }

    [Fact]
    public void APopupShowsItselfAndHidesItsChildren()
    {
        GameObject popup = new GameObject("popup");
        popup.SetActive(false);
        UIControllerExample8 controller = popup.AddComponent<UIControllerExample8>();
        GameObject child = new GameObject("Panel");
        child.AddComponent<Square>();
        child.transform.SetParent(popup.transform);
        controller.Show();
        // Show activates the popup and deactivates its child Panel.
        Assert.Equal((true, false), (popup.activeSelf, child.activeSelf));
    }
}
