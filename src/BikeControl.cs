/*
 * Holds a bike's checkpoint count, which the race label scripts display.
 */
using UnityEngine;

public class BikeControl : MonoBehaviour
{
    public int CheckpointCounter;
}
