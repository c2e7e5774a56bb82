/*
 * A component that carries one public integer field, killedNpcs.
 */
using UnityEngine;

public class WaveManager : MonoBehaviour
{
    public int killedNpcs;
}
