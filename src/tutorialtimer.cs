/*
 * Plays a fixed on-screen tutorial by stepping one text field through six hints from a coroutine
 * started in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class tutorialtimer : MonoBehaviour
{
    public Text tutorialtext;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(showtutorial());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Timing: 3 s of blank screen, then each hint shows for 2 s, followed by a 4 s blank before
    /// the next one, so the last hint clears about 3 + 6×2 + 5×4 = 35 s after start.
    /// </summary>
    public IEnumerator showtutorial()
    {
        // WaitForSeconds uses scaled time, so changing Time.timeScale stretches or shortens the
        // whole sequence.
        yield return new WaitForSeconds(3.0f);
        tutorialtext.text = "Notes will fall based on music";
        yield return new WaitForSeconds(2.0f);
        tutorialtext.text = string.Empty;
        yield return new WaitForSeconds(4.0f);

        tutorialtext.text = "Press the colored buttons to change the disc color";
        yield return new WaitForSeconds(2.0f);
        tutorialtext.text = string.Empty;
        yield return new WaitForSeconds(4.0f);
        tutorialtext.text = "Catch the notes with their matching color";
        yield return new WaitForSeconds(2.0f);
        tutorialtext.text = string.Empty;
        yield return new WaitForSeconds(4.0f);
        tutorialtext.text = "Keep an eye on your health bar if it depletes you lose";
        yield return new WaitForSeconds(2.0f);
        tutorialtext.text = string.Empty;
        yield return new WaitForSeconds(4.0f);
        tutorialtext.text = "Try not to miss to build up combos";
        yield return new WaitForSeconds(2.0f);
        tutorialtext.text = string.Empty;
        yield return new WaitForSeconds(4.0f);
        tutorialtext.text = "That's all, enjoy the game!";
        yield return new WaitForSeconds(2.0f);
        // The final clear has no wait after it, so the field stays empty once the coroutine ends.
        tutorialtext.text = string.Empty;

    }
}
