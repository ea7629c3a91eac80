// Stand-in for the Unity engine's audio: clips hold samples, a source plays one in real time and
// gives the spectrum at its current time (the window is not applied). Nothing is heard.
using System;

namespace UnityEngine
{
    public enum FFTWindow { Blackman }

    public class AudioClip : Object
    {
        internal float[] thedata;
        internal int thechannels, thefrequency;
        public float length => (float)thedata.Length / thechannels / thefrequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, thedata = new float[lengthSamples * channels], thechannels = channels, thefrequency = frequency };

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, thedata, offsetSamples * thechannels, Math.Min(data.Length, thedata.Length - offsetSamples * thechannels));
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float time;
        public bool isPlaying { get; private set; }
        bool paused;

        public void Play() => (isPlaying, paused) = (clip != null, false);

        // a stopped or ended clip stays stopped on UnPause
        public void Pause() => (isPlaying, paused) = (false, paused || isPlaying);

        public void UnPause() => (isPlaying, paused) = (paused, false);

        public void Stop()
        {
            isPlaying = paused = false;
            time = 0;
        }

        // real time passes while it plays, up to the clip's end
        internal void Tick()
        {
            if (!isPlaying) return;
            time = Math.Min(time + Time.unscaledDeltaTime, clip.length);
            isPlaying = time < clip.length;
        }

        // magnitudes of a discrete Fourier transform of twice as many samples from the current time
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            int n = samples.Length * 2, start = (int)(time * (clip?.thefrequency ?? 0));
            double[] x = new double[n], cos = new double[n], sin = new double[n];
            for (int i = 0; i < n; i++)
            {
                int at = (start + i) * (clip?.thechannels ?? 0) + channel;
                x[i] = isPlaying && at < clip.thedata.Length ? clip.thedata[at] : 0;
                cos[i] = Math.Cos(2 * Math.PI * i / n);
                sin[i] = Math.Sin(2 * Math.PI * i / n);
            }
            for (int k = 0; k < samples.Length; k++)
            {
                double re = 0, im = 0;
                for (int i = 0; i < n; i++)
                {
                    re += x[i] * cos[k * i % n];
                    im -= x[i] * sin[k * i % n];
                }
                samples[k] = (float)(Math.Sqrt(re * re + im * im) / samples.Length);
            }
        }
    }
}
