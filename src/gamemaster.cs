using UnityEngine;

/// <summary>
/// The song's state that the notes and the ui share.
/// </summary>
public class gamemaster : MonoBehaviour
{
    public float notespeed; // how fast the notes fall
    public int totalscore;
    public int winstreak; // consecutive note hits
    public int scoremultiplier = 1; // a hit scores 10 times this
    public bool gameover;
    public bool islevelending; // starts the screen transition
}
