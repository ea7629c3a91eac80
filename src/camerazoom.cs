using UnityEngine;

/// <summary>
/// While iszooming, brings the camera it sits on closer in each frame.
/// </summary>
public class camerazoom : MonoBehaviour
{
    public bool iszooming;
    public float zoomspeed = 1; // orthographic size taken per second
    public float closest = 2; // smallest orthographic size

    void Update()
    {
        Camera thecamera = GetComponent<Camera>();
        if (iszooming && thecamera.orthographicSize > closest)
        {
            thecamera.orthographicSize -= zoomspeed * Time.deltaTime;
        }
    }
}
