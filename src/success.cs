/*
 * Moves a 2D body up and back down on a key press. It rises at 6 units per second for 0.45 s,
 * stops, and descends the same way; if the key is still held after rising, it waits a further
 * second before descending. lockinput blocks new presses until the descent finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class success : MonoBehaviour
{
    public KeyCode activatestring;
    /// <summary>
    /// Static, so one value is shared by every success instance, whichever key each instance
    /// watches.
    /// </summary>
    public static bool releasedkey = false;
    public bool lockinput;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(activatestring) && !lockinput)
        {
            lockinput = true;
            GetComponent<Rigidbody2D>().velocity = new Vector3(0, 6, 0);

            StartCoroutine(retractcollider());
            // Cleared on each accepted press so that the coroutine sees only a release that
            // happens after this press.
            releasedkey = false;
        }


        if (Input.GetKeyUp(activatestring))
        {
            releasedkey = true;
           
        }
    }

    IEnumerator retractcollider()
    {
        yield return new WaitForSeconds(0.45f);
        GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
       if (!releasedkey)
        {
            yield return new WaitForSeconds(1.0f);
            StartCoroutine(releasenote());
        }
        if (releasedkey)
        {
            StartCoroutine(releasenote());
        }
    }

    IEnumerator releasenote()
    {
        
        GetComponent<Rigidbody2D>().velocity = new Vector3(0, -6, 0);

        yield return new WaitForSeconds(0.45f);
        GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);

        // Only the end of the descent reopens input.
        lockinput = false;


    }
}
