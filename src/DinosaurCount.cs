/*
 * Holds one public float field, Timepositive, as a Unity component.
 */
using UnityEngine;

public class DinosaurCount : MonoBehaviour
{
    public float Timepositive;
}
