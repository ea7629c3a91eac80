/*
 * A MonoBehaviour with no fields, methods or engine messages.
 */
using UnityEngine;

public class glitchculiao : MonoBehaviour
{
}
