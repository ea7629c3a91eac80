using UnityEngine;
using UnityEngine.SceneManagement;

public class playrandomsound : MonoBehaviour
{
    public AudioClip[] thesounds; // songs to be played at random - you can put as many as you like
    private AudioSource thesource;
    /// <summary>
    /// Exclusive upper bound for the integer Random.Range. For example, 5 picks indices 0 to 4, so
    /// it must not exceed thesounds.Length.
    /// </summary>
    public int randomsound = 5; // number of array numbers to be read this is the number of songs aviable

    // Start is called before the first frame update
    void Start()
    {
        thesource = GetComponent<AudioSource>();

        int randomsoundindex = Random.Range(0, randomsound); // get a random number from the audio track index 
        thesource.clip = thesounds[randomsoundindex]; // set the random song
        thesource.Play(); // play the music
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void playrandommusic()
    {
        thesource.Stop(); // stop the song aviable
        int randomsoundindex = Random.Range(0, randomsound); // get a random number from the audio track index 
        thesource.clip = thesounds[randomsoundindex]; // set the random song
        thesource.Play(); // play the music
    }
}
