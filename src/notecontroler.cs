using UnityEngine;
using UnityEngine.UI;
using Lean.Pool;

/// <summary>
/// Falling note. It scores when it enters the bar whose tag matches its colour, and counts as a
/// miss when it reaches the fail collider.
/// </summary>
public class notecontroler : MonoBehaviour
{
    public GameObject successburst; // use this if you have particles
    public GameObject failburst; // use this if you have particles
    public Vector3 particlespawn; // use this if you have particles
    public Vector3 failtextspawn; // use this if you have particles
    private GameObject failtextinstant;
    public gamemaster thegamemaster;
    public float fallspeed; 
    public Rigidbody2D therigidbody;
    public Animator theanim;
    public GameObject successtext; // use this if you have particles
    public uistuff theui; // to add the hp 
    public float holdnotecounter;
    public float timecounter;
    public float howlongwasithold;
    public movewithmouse thebar; // use if you have holdnotes move bar
    public bool holdingnotestay; // use if you have holdnotes 
    public bool moveouutsidehold; // use if you have holdnotes move bar
    public float quenotaes;
    public int vecesaentrado;
    public glitchculiao theglitch;
    public CameraControl theshake; // camera shake on misses

    // Start is called before the first frame update
    void Start()
    {
        therigidbody = GetComponent<Rigidbody2D>();

    }

    void FixedUpdate()
    {
        // Vertical velocity is overwritten every physics step, so gravity and collisions can't
        // speed up the fall. It also follows notespeed live, even for notes already falling.
        therigidbody.velocity = new Vector2(therigidbody.velocity.x, -1f * thegamemaster.notespeed); // make to fall without acceleration
    }

    public void OnTriggerEnter2D(Collider2D other) // Collider2d when note enters a collider
    {
        // Hold note tags are excluded, so hold notes reaching the fail collider aren't counted as
        // misses here.
        if(other.tag == "failcollider" && gameObject.tag != "holdnotered" && gameObject.tag != "holdnoteblue" && gameObject.tag != "holdnotegreen" && gameObject.tag != "holdnoteyellow") // when it falls too low outside the game area 
        {
            // Destroy is deferred to the end of the frame, so the penalty lines below still run.
            Destroy(gameObject); // destroy the note
            thegamemaster.winstreak = 0; // set streak to 0
            ShockwaveScript.ringsize = 0.3f; // use this if shockwaves active in vfxs
            theui.currenthp--; // take hp damage 
            theui.numberofmisses++; // misses add 1
            // Every miss reaches this line, so thebar and its holdingparticles must be assigned
            // even without hold notes.
            thebar.holdingparticles.SetActive(false); // use this if you have holdnotes
            thegamemaster.scoremultiplier = 1; // set the score multiplier to 1 - no multiplyer
            theshake.Shake(0.5f, 4, 5f); // shake the camera use this if you want it
            // Pooled spawn reuses a despawned instance when one is available instead of
            // instantiating a new one.
            Lean.Pool.LeanPool.Spawn(failburst, failtextspawn, Quaternion.identity); // use this if you have particles
           
        }
        // A note only scores on the bar of its own colour. Entering any other bar does nothing.
        if(other.tag == "redbar" && gameObject.tag == "red") //  when a note hits a bar success
        {
            successnoteandbar(); // runs another code at the end of this script to run those lines two times and have less to type
        }
        if (other.tag == "bluebar" && gameObject.tag == "blue")  // when a note hits a bar success
        {
            successnoteandbar(); // runs another code at the end of this script to run those lines two times and have less to type
        }
        if (other.tag == "yellowbar" && gameObject.tag == "yellow") // when a note hits a bar success
        {
            successnoteandbar(); // runs another code at the end of this script to run those lines two times and have less to type
        }
        if (other.tag == "greenbar" && gameObject.tag == "green") // when a note hits a bar success
        {
            successnoteandbar(); // runs another code at the end of this script to run those lines two times and have less to type
        }

    }

    /// <summary>
    /// Score uses the multiplier as it stands. For example, multiplier 3 gives 10 * 3 = 30 points.
    /// The streak goes up after scoring.
    /// </summary>
    public void successnoteandbar() // when a note hits a bar successfully run these lines of code
    {
        thegamemaster.totalscore += 10 * thegamemaster.scoremultiplier; // increase the score
        Lean.Pool.LeanPool.Spawn(successtext, failtextspawn, Quaternion.identity); // spawn a vfx for the success message of the note
        Destroy(gameObject); // destroy the note
        Lean.Pool.LeanPool.Spawn(successburst, particlespawn, Quaternion.identity); // use this if you have particles
        thegamemaster.winstreak++; // add consecutive note hits 

    }


}
