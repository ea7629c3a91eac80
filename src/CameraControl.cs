using System.Collections;
using UnityEngine;

/// <summary>
/// Shakes the camera it sits on, then puts it back where it was.
/// </summary>
public class CameraControl : MonoBehaviour
{
    public Vector3 theorigin;
    public int theshakes; // shakes running now

    /// <summary>
    /// Moves the camera to vibrato random offsets of up to strength / 10 over the duration.
    /// </summary>
    public void Shake(float duration, int vibrato, float strength)
    {
        StartCoroutine(shaking(duration, vibrato, strength));
    }

    IEnumerator shaking(float duration, int vibrato, float strength)
    {
        if (theshakes == 0)
        {
            theorigin = transform.position; // so overlapping shakes come back to the same place
        }
        theshakes++;
        for (int i = 0; i < vibrato; i++)
        {
            transform.position = theorigin + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * (strength / 10);
            yield return new WaitForSeconds(duration / vibrato);
        }
        theshakes--;
        if (theshakes == 0)
        {
            transform.position = theorigin;
        }
    }
}
