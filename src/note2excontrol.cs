using UnityEngine;

/// <summary>
/// Note judged by holding. Each physics step it spends inside the "success" trigger while the key
/// is held costs one hp. At 0 it bursts and adds to the streak.
/// </summary>
public class note2excontrol : MonoBehaviour
{
    public Transform successburst; // use this if you have particles
    public Transform failburst; // use this if you have particles
    public Vector3 particlespawn; // use this if you have particles
    public Vector3 failtextspawn;
    private GameObject failtextinstant;
    public gamemaster thegamemaster;
    public int notehp = 100;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up once. If there is no gamemaster in the scene, the streak increment in Update
        // throws.
        thegamemaster = FindObjectOfType<gamemaster>();
    }

    // Update is called once per frame
    void Update()
    {
        if (notehp <= 0) // simulates a hp bar for the note it goes down when inside the success collider and if it goes to 0 the note gets destroyed
        {
            // Destroy only takes effect at the end of the frame, so the burst and the streak
            // increment below still run. This block runs once.
            Destroy(gameObject); // destroys the note 
            Instantiate(successburst, particlespawn, Quaternion.identity); // use this if you have particles // instatiate an successburst object at the particespawn vector3 at its default position
            thegamemaster.winstreak++; // counts the number of consecutive note hits for a streak vfx
        }
    }

    public void OnTriggerEnter2D(Collider2D other) // when the note leaves the game area
    {
        if (other.tag == "failcollider") // collider below the game area 
        {
            Destroy(gameObject); // destroy the note
            Instantiate(failburst, failtextspawn, Quaternion.identity); // instantiate a failburst object at the failtextspawn vector3 at its default position
        }
    }

    void OnTriggerStay2D(Collider2D other) // when the collider is "in" the collider
    {
        if(other.tag == "success" && !success.releasedkey) // key pressed and its inside the success collider (the success collider is in the song selection bar)
        {
            // OnTriggerStay2D fires once per physics step, not per rendered frame. With notehp 100
            // and a 0.02 s fixed step, that is about 2 seconds of holding.
            notehp = notehp - 1; // takes damage. all the notes last around 100 frames before dying if you later on change the game.fps to a higher value such as 120 or something you will have to work this value to make it more playable cause a more powerful computer will be able to hit this collider more times because more frames per second
        }
    }

   
}
