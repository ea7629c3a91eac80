// Stand-in for the JSAM audio package's music beat clock: the beat is counted from Time.time and bpm.
using System;
using UnityEngine;

namespace JSAM
{
    public static class Music
    {
        public static float bpm = 120;

        // true in a frame in which the beat count changed since the frame before
        public static bool IsJustChangedBeat() => Beat(Time.time) != Beat(Time.time - Time.deltaTime);

        static double Beat(float time) => Math.Floor(time * bpm / 60);
    }
}
