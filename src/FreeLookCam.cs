using UnityEngine;

/// <summary>
/// The camera rig; camTrans is the transform of its camera, set in the scene.
/// </summary>
public class FreeLookCam : MonoBehaviour
{
    public static FreeLookCam I;
    public Transform camTrans;

    private void Awake()
    {
        I = this;
    }
}
