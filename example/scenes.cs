// The start's scenes: builds "songselect" and the song's scene as the engine would from their scene
// files, on SceneManager.sceneLoaded. Blank objects stand for the art.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds both scenes in code: Build answers SceneManager.sceneLoaded, song() must run before
/// note() in the same load because note() uses its prefabs and finds its objects by type, and
/// status() reads them back after each step.
/// </summary>
public static class scenes
{
    /// <summary>
    /// Lane centres on x, left to right; each note, its spawn point and the bar take their x from
    /// here, so a colour not in this table makes note() throw KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, float> lanes = new Dictionary<string, float> { { "red", -2.349f }, { "blue", -0.785f }, { "green", 0.777f }, { "yellow", 2.395f } };
    /// <summary>
    /// Set by song() and handed to each note, so they must be set before any note is built, and a
    /// hold note reads their transforms.
    /// </summary>
    public static GameObject thesuccessburst, thefailburst, thesuccesstext; // prefabs, kept inactive

    /// <summary>
    /// Any scene name other than songselect gets the song scene, then seven notes two units apart
    /// and one red hold note; e.g. i = 4 gives a blue note at (-0.785, 8).
    /// </summary>
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "songselect")
        {
            songselect();
            return;
        }
        song();
        string[] colours = { "red", "blue", "green", "yellow", "blue", "red", "green" };
        for (int i = 0; i < colours.Length; i++)
        {
            note(colours[i], 2 * i);
        }
        note("red", 15, true);
    }

    /// <summary>
    /// The menu scene: three 30-second tones at 220, 330 and 440 Hz, and an object named song whose
    /// Button runs the stage script, so the console word song starts the load.
    /// </summary>
    public static void songselect()
    {
        GameObject music = make("music");
        music.AddComponent<AudioSource>();
        playrandomsound random = music.AddComponent<playrandomsound>();
        random.thesounds = new[] { tone("menu1", 220, 30), tone("menu2", 330, 30), tone("menu3", 440, 30) };
        random.randomsound = 3;
        uistageselect stage = make("song").AddComponent<uistageselect>();
        stage.scenetoload = "song";
        // status() prints this slider's value as loading; it is the only Slider this scene makes.
        stage.theslider = make("loadingbar").AddComponent<Slider>();
        stage.theloadingscreen = make("loadingscreen");
        stage.theloadingscreen.SetActive(false);
        stage.gameObject.AddComponent<Button>().onClick.AddListener(stage.buttonstageselect);
        make("savedata").AddComponent<saveloadmanager>();
    }

    /// <summary>
    /// The camera stays inactive until all its components are on it; audiopeer, CameraControl and
    /// camerazoom act on this same object's AudioSource, transform and Camera.
    /// </summary>
    public static void song()
    {
        GameObject cam = make("camera");
        cam.SetActive(false);
        cam.AddComponent<Camera>();
        AudioSource thesong = cam.AddComponent<AudioSource>();
        thesong.clip = tone("song", 440, 60);
        thesong.Play();
        cam.AddComponent<audiopeer>();
        cam.AddComponent<CameraControl>();
        cam.AddComponent<camerazoom>();
        cam.AddComponent<SimpleBlit1>().TransitionMaterial = new Material();
        cam.SetActive(true);
        make("gamemaster").AddComponent<gamemaster>().notespeed = 2;

        movewithmouse bar = make("bar", lanes["red"], -3).AddComponent<movewithmouse>();
        bar.gameObject.AddComponent<SpriteRenderer>();
        bar.thetrail = bar.gameObject.AddComponent<TrailRenderer>();
        bar.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1.4f, 0.4f);
        bar.holdingparticles = make("holdingparticles");
        // Both lines are 10 units wide, spanning all four lanes; a falling note meets this one at
        // y -4.5 before the fail line at -6, and the two 1-unit-tall boxes do not overlap.
        success key = make("successcollider", 0, -4.5f, "success").AddComponent<success>();
        key.activatestring = KeyCode.Space;
        key.gameObject.AddComponent<Rigidbody2D>();
        key.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(10, 1);
        make("failcollider", 0, -6, "failcollider").AddComponent<BoxCollider2D>().size = new Vector2(10, 1);

        // The colour buttons are named after their lanes, so the console words red, blue, green
        // and yellow click them; none of these parses as a KeyCode, which Program tries first.
        uistuff ui = make("ui").AddComponent<uistuff>();
        ui.thescore = text("score");
        ui.multiplier = text("multiplier");
        ui.combocounter = text("combo");
        ui.combocounter.gameObject.AddComponent<Animator>();
        ui.hpbar = make("hpbar").AddComponent<Slider>();
        ui.maxhp = 10;
        ui.redbutton = button("red", null, ui.redbuttonclick);
        ui.bluebutton = button("blue", null, ui.bluebuttonclick);
        ui.greenbutton = button("green", null, ui.greenbuttonclick);
        ui.yellowbutton = button("yellow", null, ui.yellowbuttonclick);
        ui.gameover = make("gameoverpanel");
        button("restart", ui.gameover, ui.restartsongbutton);
        button("stageselect", ui.gameover, ui.stageselectionbutton);
        button("quit", ui.gameover, ui.quitgamebutton);
        // The panel is hidden only after its buttons are parented under it, so they are hidden
        // with it.
        ui.gameover.SetActive(false);
        pausemenu pause = make("pause").AddComponent<pausemenu>();
        pause.thesong = thesong;
        pause.thepausemenu = make("pausemenu");
        button("continue", pause.thepausemenu, pause.continuebutton);
        button("restart", pause.thepausemenu, pause.restartsongbutton);
        button("stageselect", pause.thepausemenu, pause.stageselectionbutton);
        button("quit", pause.thepausemenu, pause.quitgamebutton);
        pause.thepausemenu.SetActive(false);

        make("tutorial").AddComponent<tutorialtimer>().tutorialtext = text("tutorialtext");
        GameObject light = make("light");
        light.AddComponent<Light>();
        light.AddComponent<testlight>().colores = new[] { Color.red, Color.blue, Color.green, Color.yellow };
        paramcube cube = make("cube").AddComponent<paramcube>();
        cube.band = 1;
        cube.startscale = 1;
        cube.scalemultiplier = 10;
        paramcube bufferedcube = make("bufferedcube").AddComponent<paramcube>();
        bufferedcube.band = 3;
        bufferedcube.startscale = 1;
        bufferedcube.scalemultiplier = 10;
        bufferedcube.usebuffer = true;
        bufferedcube.vertical = true;
        make("shake").AddComponent<shake>();
        make("data").AddComponent<datacontroler>();
        make("glitch").AddComponent<glitchculiao>();

        // The prefabs are made and shaped, then deactivated, so each note receives them set up but
        // hidden; the success burst is a tenth of full size.
        thesuccessburst = make("successburst");
        thesuccessburst.AddComponent<ShockwaveScript>();
        thesuccessburst.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        thefailburst = make("failburst");
        thesuccesstext = make("successtext");
        thesuccessburst.SetActive(false);
        thefailburst.SetActive(false);
        thesuccesstext.SetActive(false);
    }

    // a note in its colour's lane; a hold note is longer, tagged holdnote and its colour
    public static notecontroler note(string colour, float y, bool hold = false)
    {
        // E.g. note("red", 15, true) makes rednote at (-2.349, 15) tagged holdnotered with a 0.5
        // by 3 box; note("blue", 2) makes bluenote tagged blue with a 0.5 by 0.5 box.
        GameObject g = make(colour + "note", lanes[colour], y, hold ? "holdnote" + colour : colour);
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, hold ? 3 : 0.5f);
        // Bursts and text spawn at the lane's x at y -3, the bar's height, not at the note itself.
        Vector3 spawn = new Vector3(lanes[colour], -3, 0);
        if (hold)
        {
            note2excontrol holding = g.AddComponent<note2excontrol>();
            holding.successburst = thesuccessburst.transform;
            holding.failburst = thefailburst.transform;
            holding.particlespawn = spawn;
            holding.failtextspawn = spawn;
        }
        notecontroler n = g.AddComponent<notecontroler>();
        // These find the song scene's objects by type, so song() must have built them earlier in
        // this scene.
        n.thegamemaster = UnityEngine.Object.FindObjectOfType<gamemaster>();
        n.theui = UnityEngine.Object.FindObjectOfType<uistuff>();
        n.thebar = UnityEngine.Object.FindObjectOfType<movewithmouse>();
        n.theshake = UnityEngine.Object.FindObjectOfType<CameraControl>();
        n.theglitch = UnityEngine.Object.FindObjectOfType<glitchculiao>();
        n.successburst = thesuccessburst;
        n.failburst = thefailburst;
        n.successtext = thesuccesstext;
        n.particlespawn = spawn;
        n.failtextspawn = spawn;
        return n;
    }

    // what the scene's scripts show
    public static string status()
    {
        // The songselect line gives the playing menu clip's name or none and the loading bar to
        // two decimals, as in songselect music=menu2 loading=0.30; any other scene gets the song
        // line.
        string scene = SceneManager.GetActiveScene().name;
        if (scene == "songselect")
        {
            AudioSource music = UnityEngine.Object.FindObjectOfType<playrandomsound>().GetComponent<AudioSource>();
            return scene + " music=" + (music.isPlaying ? music.clip.name : "none") + " loading=" + UnityEngine.Object.FindObjectOfType<Slider>().value.ToString("0.00");
        }
        uistuff ui = UnityEngine.Object.FindObjectOfType<uistuff>();
        // Combo shows none while the combo Text is disabled; paused and gameover are added only
        // when those flags are set.
        return scene + " score=" + ui.thescore.text + " combo=" + (ui.combocounter.enabled ? ui.combocounter.text : "none") + " health=" + ui.currenthp
            + " misses=" + ui.numberofmisses + " bar=" + ui.thebarra.tag
            + (UnityEngine.Object.FindObjectOfType<pausemenu>().gamepaused ? " paused" : "") + (ui.thegamemaster.gameover ? " gameover" : "");
    }

    /// <summary>
    /// Places each object at (x, y, 0) with the given tag, Untagged by default.
    /// </summary>
    static GameObject make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static Text text(string name)
    {
        return make(name).AddComponent<Text>();
    }

    // a button object under parent, when there is one
    static Button button(string name, GameObject parent, UnityAction click)
    {
        // The console clicks a button by this name, and some names, such as restart, are shared by
        // two buttons.
        GameObject g = make(name);
        if (parent != null)
        {
            g.transform.SetParent(parent.transform);
        }
        Button b = g.AddComponent<Button>();
        b.onClick.AddListener(click);
        return b;
    }

    // a sine tone, standing in for a song
    static AudioClip tone(string name, float frequency, int seconds)
    {
        // Mono at 8000 samples a second: 440 Hz for 60 s gives 480000 samples, sample i being
        // sin(2π·440·i/8000), one cycle about every 18.2 samples.
        float[] samples = new float[8000 * seconds];
        for (int i = 0; i < samples.Length; i++)
        {
            samples[i] = (float)Math.Sin(2 * Math.PI * frequency * i / 8000);
        }
        AudioClip clip = AudioClip.Create(name, samples.Length, 1, 8000, false);
        clip.SetData(samples, 0);
        return clip;
    }
}
