using UnityEngine;

/// <summary>
/// Scales one axis from an audiopeer band value each frame: value * scalemultiplier + startscale.
/// For example, 0.5 * 10 + 1 = 6. The other two axes keep their current scale.
/// </summary>
public class paramcube : MonoBehaviour
{
    /// <summary>
    /// Index into audiopeer's band arrays. It must be below their length or Update throws.
    /// </summary>
    public int band;
    public float startscale;
    public float scalemultiplier; // music multiplier
    public bool usebuffer;
    public bool vertical; // use this if you want a music visualizer for the vertical axis - y 

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(!vertical) // if y axis music visualizers are off.
        {
            // The two checks are exclusive, so exactly one array is read per frame.
            if (usebuffer) // use the buffer - better animation the only downside is that it lags behind a little the song
            {
                transform.localScale = new Vector3((audiopeer.thebandbuffer[band] * scalemultiplier) + startscale, transform.localScale.y, transform.localScale.z);

            }
            if (!usebuffer) // doesnt use the buffer - the music visualizer changes at close to the same time as the song. The downside is that it doesnt look as fluid
            {
                transform.localScale = new Vector3((audiopeer.freqband[band] * scalemultiplier) + startscale, transform.localScale.y, transform.localScale.z);
            }
        }
        else if(vertical) // if y axis music analizers are on.
        {
            if (usebuffer) // use the buffer - better animation the only downside is that it lags behind a little the song
            {
                transform.localScale = new Vector3(transform.localScale.x, (audiopeer.thebandbuffer[band] * scalemultiplier) + startscale, transform.localScale.z);

            }
            if (!usebuffer) // doesnt use the buffer - the music visualizer changes at close to the same time as the song. The downside is that it doesnt look as fluid
            {
                transform.localScale = new Vector3(transform.localScale.x, (audiopeer.freqband[band] * scalemultiplier) + startscale, transform.localScale.z);
            }
        }
    }
}
