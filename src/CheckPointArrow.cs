/*
 * Keeps one pooled UI arrow per registered world target and moves each arrow every frame, after
 * normal updates. Adding a target takes an arrow from the required sibling pool component, and
 * removing, clearing or dropping a dead target hands it back. While the pause panel reports an
 * active status, the arrows in use are hidden. Awake sets the pool and the static instance, so it
 * must run before any AddTarget call.
 */
using UnityEngine;
using System.Collections.Generic;
[RequireComponent(typeof(MiniPullCheckArrow))]
public class CheckPointArrow : MonoBehaviour
{
    public static CheckPointArrow Instance;
    public Camera ViewCam;
    private List<NodeCheckPointArrow> targets = new List<NodeCheckPointArrow>();
    private NodeCheckPointArrow node;
    private Vector3 relPos;
    private Vector3 screenPos;
    private MiniPullCheckArrow pullArrow;

    public void AddTarget(Transform target)
    {
        targets.Add(new NodeCheckPointArrow()
        {
            Target = target,
            Obj = pullArrow.Get(),
            Offset = TransEx.V3Zero,
        });
    }

    public void AddTarget(Transform target,Vector3 offset)
    {
        targets.Add(new NodeCheckPointArrow()
        {
            Target = target,
            Obj = pullArrow.Get(),
            Offset = offset
        });
    }

    public void Remove(Transform target)
    {
        // Every node with a matching target is removed, and the decrement after each removal stops
        // the next element from being skipped once the list shifts down.
        for (int i = 0; i < targets.Count; i++)
        {
            node = targets[i];
            if(node.Target == target)
            {
                pullArrow.Return(node.Obj);
                targets.Remove(node);
                i--;
            }
        }
    }

    public void InActive()
    {
        pullArrow.ActivityUsedArrows(false);
    }

    public void Active()
    {
        pullArrow.ActivityUsedArrows(true);
    }

    public void Clear()
    {
        targets.Clear();
        pullArrow.ClearAll();
    }

    private void Awake()
    {
        Instance = this;
        pullArrow = GetComponent<MiniPullCheckArrow>();
    }

    private void Start()
    {
        UIPausePanel.I.Activity += OnActivityPause;
    }

    private void OnActivityPause(int id, bool status)
    {
        if (status)
            InActive();
        else
            Active();
    }

    private void LateUpdate()
    {
        if(ViewCam != null && ViewCam.isActiveAndEnabled)
        {
            ArrowPositioning();
        }
    }

    private void ArrowPositioning()
    {
                var camera = ViewCam.transform;
                Vector3 origin = camera.position;
                for (int i = 0; i < targets.Count; i++)
                {
                    node = targets[i];
                    if (node.Target != null && node.Obj != null)
                    {
                        relPos = ViewCam.WorldToScreenPoint(node.Target.position+node.Offset);
                        // The z > 0 check sends points behind the camera to the off-screen branch.
                        // Such points can still project inside the screen rectangle.
                        if (relPos.x < Screen.width && relPos.x > 0 && relPos.y < Screen.height && relPos.y > 0 && relPos.z > 0)
                        {
                            // The arrow sits half its height above the projected point and turns
                            // 180 degrees to point down. Its x stays 25 px from either edge, so on
                            // a 1080 px wide screen an x of 1070 becomes 1055.
                            node.Obj.position = new Vector2(Mathf.Clamp(relPos.x, 25, Screen.width - 25), relPos.y + node.Obj.sizeDelta.y / 2);
                            node.Obj.rotation = Quaternion.Euler(0, 0, 180f);
                        }
                        else
                        {
                            // The camera-space direction makes the arrow's up axis point toward
                            // the target. The arrow then sits 500 px from the screen centre along
                            // that axis, clamped to a 50 px margin. For a target straight to the
                            // right on a 1080x1920 screen, this gives (1040, 960), which is
                            // clamped to (1030, 960).
                            relPos = camera.InverseTransformDirection(node.Target.position - origin);
                            node.Obj.rotation = Quaternion.LookRotation(Vector3.forward, relPos);
                            screenPos = new Vector3(Screen.width / 2f, Screen.height / 2f, 0) + node.Obj.up * 500;
                            node.Obj.position = new Vector2(Mathf.Clamp(screenPos.x, 50, Screen.width - 50), Mathf.Clamp(screenPos.y, 50, Screen.height - 50));
                        }
                    }
                    else
                    {
                        // Targets destroyed elsewhere or arrows lost are dropped here; a live
                        // arrow is handed back to the pool.
                        if (node.Obj != null)
                            pullArrow.Return(node.Obj);
                        // The index is decremented after RemoveAt so the element that shifts into
                        // this slot is still visited.
                        this.targets.RemoveAt(i);
                        i--;
                    }
                }
    }

    private class NodeCheckPointArrow
    {
        public Transform Target;
        public RectTransform Obj;
        public Vector3 Offset;
    }
}
