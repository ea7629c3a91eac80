using UnityEngine;

/// <summary>
/// Splits the spectrum of the AudioSource beside it into 8 bands each frame, for paramcube.
/// </summary>
public class audiopeer : MonoBehaviour
{
    public static float[] freqband = new float[8];
    public static float[] thebandbuffer = new float[8]; // follows a band up at once and falls back gradually
    public float[] thesamples = new float[512];
    public float[] thebufferdecrease = new float[8];

    void Update()
    {
        GetComponent<AudioSource>().GetSpectrumData(thesamples, 0, FFTWindow.Blackman);
        makefrequencybands();
        bandbuffer();
    }

    void makefrequencybands()
    {
        int count = 0;
        for (int i = 0; i < 8; i++)
        {
            int samplecount = 2 << i; // 2, 4, 8 ... 256 samples
            if (i == 7)
            {
                samplecount += 2; // so the bands cover all 512
            }
            float sum = 0;
            for (int j = 0; j < samplecount; j++)
            {
                sum += thesamples[count];
                count++;
            }
            freqband[i] = sum;
        }
    }

    void bandbuffer()
    {
        for (int i = 0; i < 8; i++)
        {
            if (freqband[i] > thebandbuffer[i])
            {
                thebandbuffer[i] = freqband[i];
                thebufferdecrease[i] = 0.005f;
            }
            else
            {
                thebandbuffer[i] = Mathf.Max(freqband[i], thebandbuffer[i] - thebufferdecrease[i]);
                thebufferdecrease[i] *= 1.2f;
            }
        }
    }
}
