/*
 * Holds one shared zero vector, (0, 0, 0).
 */
using UnityEngine;

public static class TransEx
{
    public static readonly Vector3 V3Zero = new Vector3(0, 0, 0);
}
