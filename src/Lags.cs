/*
 * Holds lag and time-scale settings, but the component removes itself on Start.
 */
using UnityEngine;

public class Lags : MonoBehaviour
{
    public bool IsLags;
    public int Count;
    public bool IsSpeedTime;
    public float TimeScale = 1.0f;
    
    private void Start()
    {
        Destroy(this);
    }
}
