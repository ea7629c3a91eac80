/*
 * Runs the in-game HUD and lane controls. Start finds the scene's game master, bar, data
 * controller, shake and camera objects, fills health and selects the red lane. Update then copies
 * score and health into the UI each frame, shows the combo once the streak reaches five, triggers
 * game over when health runs out, and maps Q, W, E and R onto the four colour buttons. Each button
 * callback retags, recolours and moves the bar into its lane, and the menu buttons reload the
 * scene, quit or switch scenes.
 */
using UnityEngine.EventSystems;
using JSAM;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class uistuff : MonoBehaviour
{
    public Text thescore;
    public Text songname;
    public Text stageclearscore;
    public Text maxcombo;
   
    public Text multiplier;
    public Text stageclearscorehighest;
    public int numberofmisses;
    public Text misses;
    public GameObject perfecttext;
    public gamemaster thegamemaster;
    public movewithmouse thebarra;
    public camerazoom thecam;
    public Button redbutton;
    public Button bluebutton;
    public Button greenbutton;
    public Button yellowbutton;
    public Text combocounter;
    public Slider hpbar;
    public int maxhp;
    public int currenthp;

    public GameObject theborde;

    public GameObject gameover;

    public AudioSource thesong;
    public bool gameoveractive;

    public bool holdinganykey;
    [Header("datossong")]
    public string song;
    public string authorname;
    public int songbpm;
    public string songdiff;
    public string songmaxscore;
    public string songmaxcombo;
    public Text datos;
    public datacontroler thedata;

    public shake theshake;
    [Header("statsstageclear")]
    public Text thisscore;
    public Text thismaxcombo;
    public Text thismaxscoretotal;
    public Text thismisses;
    

    // Start is called before the first frame update
   

    void Start()
    {
       
        thegamemaster = FindObjectOfType<gamemaster>();
        thebarra = FindObjectOfType<movewithmouse>();
        thedata = FindObjectOfType<datacontroler>();
        theshake = FindObjectOfType<shake>();
        thecam = FindObjectOfType<camerazoom>();
        currenthp = maxhp;
        thesong = FindObjectOfType<Camera>().GetComponent<AudioSource>();
        // Needs thebarra to be found above first; every song starts with the bar in the red lane.
        redbuttonclick();




    }

    // Update is called once per frame
    void Update()
    {
        thescore.text = "" + thegamemaster.totalscore;


        // The maximum is set before the value so the slider does not clamp health against an older
        // maximum.
        hpbar.maxValue = maxhp;
        hpbar.value = currenthp;

        // At a streak of 5 the counter reads "5combo", and its animation is retriggered on each
        // new music beat.
        if (thegamemaster.winstreak >= 5)
        {
            combocounter.enabled = true;
            combocounter.text = thegamemaster.winstreak + "combo";
            if (Music.IsJustChangedBeat())
            {

                combocounter.GetComponent<Animator>().SetTrigger("scored");
            }


        }
        else
        {
            theshake.isshaking = false;
            combocounter.enabled = false;
            multiplier.enabled = false;

            multiplier.text = "x" + thegamemaster.scoremultiplier;
        }


        // These steps run on every frame in which health is at or below zero, not just once.
        if (currenthp <= 0)
        {
            thegamemaster.gameover = true;
            destroyallnotes();
            thecam.iszooming = true;
            thesong.Stop();
            gameover.SetActive(true);
            gameoveractive = true;


        }
        // can be used for pc controls

        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Sending a submit event to the button fires its onClick as if it were pressed, so
            // keys and on-screen taps share the same callback.
            PointerEventData ped = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(redbutton.gameObject, ped, ExecuteEvents.submitHandler);

        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            PointerEventData ped = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(bluebutton.gameObject, ped, ExecuteEvents.submitHandler);

        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            PointerEventData ped = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(greenbutton.gameObject, ped, ExecuteEvents.submitHandler);

        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            PointerEventData ped = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(yellowbutton.gameObject, ped, ExecuteEvents.submitHandler);

        }

        // Each colour callback sets holdinganykey; it drops back to false on the first frame in
        // which no key is held.
        if (!Input.anyKey && holdinganykey == true)
        {
            holdinganykey = false;
           

        }



    }

    public void redbuttonclick()
    {
        thebarra.transform.gameObject.tag = "redbar";
        thebarra.GetComponent<SpriteRenderer>().color = Color.red;
        thebarra.changetrailred();
        // The bar jumps to a fixed x for the red lane and keeps its current y; the other colours
        // use -0.785, 0.777 and 2.395.
        thebarra.transform.position = new Vector2(-2.349f, thebarra.transform.position.y);
        holdinganykey = true;



    }
    public void bluebuttonclick()
    {
        thebarra.transform.gameObject.tag = "bluebar";
        thebarra.GetComponent<SpriteRenderer>().color = Color.blue;
        thebarra.changetrailblue();
        thebarra.transform.position = new Vector2(-0.785f, thebarra.transform.position.y);
        holdinganykey = true;
       







    }

    public void greenbuttonclick()
    {
        thebarra.transform.gameObject.tag = "greenbar";
        thebarra.GetComponent<SpriteRenderer>().color = Color.green;
        thebarra.changetrailgreen();
        thebarra.transform.position = new Vector2(0.777f, thebarra.transform.position.y);
        holdinganykey = true;

        

      
    }

    public void yellowbuttonclick()
    {
        thebarra.transform.gameObject.tag = "yellowbar";
        thebarra.GetComponent<SpriteRenderer>().color = Color.yellow;
        thebarra.changetrailyellow();
        thebarra.transform.position = new Vector2(2.395f, thebarra.transform.position.y);
        holdinganykey = true;

        

        



    }

    public void restartsongbutton()
    {
        // Time.timeScale is global and persists across scene loads, so it is restored to 1 before
        // leaving.
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    public void quitgamebutton()
    {
        Time.timeScale = 1;
        Application.Quit();
    }

    public void stageselectionbutton()
    {
        Time.timeScale = 1;
        // Loads the scene by name, so a scene called songselect must be in the build.
        UnityEngine.SceneManagement.SceneManager.LoadScene("songselect");
    }


    public void destroyallnotes()
    {
        Debug.Log("destroyingallnoites");
        // Only active notecontroler objects are found; Destroy takes effect at the end of the
        // frame, not immediately.
        notecontroler[] allnotes = FindObjectsOfType<notecontroler>();
        for (int i = 0; i < allnotes.Length; i++)
        {
            Destroy(allnotes[i].gameObject);
            Debug.Log("destroyed");
        }
    }
}
