/*
 * Keeps a crosshair object hovering one unit above a chosen target, turned to face away from the
 * camera's forward. Awake records each child's starting anchored position and hides the crosshair.
 * SetTarget shows it, snaps it to the target and spreads the corners outward unless the target is
 * tagged AI. ClearTarget hides it. Update needs the camera transform that Start reads from
 * FreeLookCam.I.
 */
using UnityEngine;

public class TargetCrosshair : MonoBehaviour
{
    public GameObject ParentForTargets;

    private Transform MotionCameraTransform;
    private Transform ParentForTargetsTransform;
    private Transform targetTransform;

    RectTransform[] crosshairCorners;
    Vector2[] cornersStartPos;

    Vector3 upVector = Vector3.up;

    void Awake()
    {
        ParentForTargetsTransform = ParentForTargets.transform;
        // GetComponentsInChildren also returns the parent's own RectTransform if it has one, so
        // that transform is reset and offset along with the corners.
        crosshairCorners = ParentForTargets.GetComponentsInChildren<RectTransform>();
        cornersStartPos = new Vector2[crosshairCorners.Length];
        for (int i = 0; i < crosshairCorners.Length; i++)
        {
            cornersStartPos[i] = crosshairCorners[i].anchoredPosition;
        }
        ParentForTargets.SetActive(false);
    }

    void Start()
    {
        MotionCameraTransform = FreeLookCam.I.camTrans;
    }

    void Update()
    {
        if (ParentForTargetsTransform != null)
        {
            ParentForTargetsTransform.forward = -MotionCameraTransform.forward;
        }
    }

    void LateUpdate()
    {

        if (targetTransform != null && ParentForTargetsTransform != null)
        {
            // Runs after Update-phase movement, so the crosshair follows the target's final
            // position for the frame.
            ParentForTargetsTransform.position = targetTransform.position + upVector;
        }
    }

    public void SetTarget(Transform tform)
    {
        if (tform != null)
        {
            targetTransform = tform;
            ParentForTargets.SetActive(true);
            ParentForTargetsTransform.position = targetTransform.position + upVector;
            bool targetIsAI = tform.gameObject.CompareTag("AI");
            for (int i = 0; i < crosshairCorners.Length; i++)
            {
                // Resetting first stops offsets from adding up across repeated SetTarget calls.
                crosshairCorners[i].anchoredPosition = cornersStartPos[i];
                if (!targetIsAI)
                {
                    // Each corner is pushed away by sign, with zero counted as positive: (-20, 30)
                    // becomes (-520, 180), and (40, -10) becomes (540, -60).
                    crosshairCorners[i].anchoredPosition += new Vector2(cornersStartPos[i].x >= 0 ? 500 : -500, cornersStartPos[i].y >= 0 ? 150 : -50);
                }
            }
        }
    }

    public void ClearTarget()
    {
        targetTransform = null;
        DeactivateCrosshair();
    }

    public void DeactivateCrosshair()
    {
        if (ParentForTargets != null)
        {
            ParentForTargets.SetActive(false);
        }
    }
}
