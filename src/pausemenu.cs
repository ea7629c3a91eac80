using UnityEngine;
using UnityEngine.SceneManagement;

public class pausemenu : MonoBehaviour
{
    public bool gamepaused;
    public GameObject thepausemenu; 
    public AudioSource thesong;
    public uistuff theui;

    // Start is called before the first frame update
    void Start()
    {
        theui = FindObjectOfType<uistuff>(); // is going to need to search script in the scene
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("escape")) // on pause button pressed
        {
            // With timeScale 0, FixedUpdate stops, so notes stop falling. Update still runs, so
            // key presses are still read.
            Time.timeScale = 0f; // freeze the game time
            // theui is found in Start. Without a uistuff in the scene, pressing escape throws
            // here.
            theui.gameoveractive = true; // to make the script not be able to run multiple times simultaneously - not sure if it is needed
            // Pause keeps the clip's place, so continue plays on in step with the notes.
            thesong.Pause(); // pause the song playing
            thepausemenu.SetActive(true); // set the pause menu gameobkect to active so it can be seen
            gamepaused = true; // game paused is active
        }
    }

    public void restartsongbutton() // when click restart button in pause menu
    {
        // timeScale is global and survives scene loads. Every exit from the pause menu resets it,
        // or the next scene starts frozen.
        Time.timeScale = 1f; // time speed back to normal
        SceneManager.LoadScene(SceneManager.GetActiveScene().name); // load the active scene - the one that the game is on
    }

    public void quitgamebutton() // when click quit button
    {
        Time.timeScale = 1f; // time speed back to normal
        Application.Quit(); // quit the application
    }

    public void stageselectionbutton() // when clicl stage select button
    {
        Time.timeScale = 1f; // time speed back to normal
        SceneManager.LoadScene("songselect"); // load the scene song select
    }

    public void continuebutton() // when clikc continue button
    {
        Time.timeScale = 1f; // time speed back to normal
        thesong.UnPause(); // play the song on from where it paused
        thepausemenu.SetActive(false); // shut off the pause menu
        gamepaused = false; // make the gamepaused not active
    }
}
