/*
 * A MonoBehaviour holding only a public isshaking flag, with no messages.
 */
using UnityEngine;

public class shake : MonoBehaviour
{
    public bool isshaking;
}
