/*
 * Keeps a pool of arrow copies. Get reuses the last returned arrow, or instantiates ArrowPrefab
 * under this object when none is free. Return hides an arrow and moves it to the free list.
 * ActivityUsedArrows shows or hides the arrows in use, and ClearAll returns them all.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The pool of checkpoint arrows: copies of ArrowPrefab made under this object's transform.
/// </summary>
public class MiniPullCheckArrow : MonoBehaviour
{
    public RectTransform ArrowPrefab;
    private List<RectTransform> usedArrows = new List<RectTransform>();
    private List<RectTransform> freeArrows = new List<RectTransform>();

    public RectTransform Get()
    {
        RectTransform arrow;
        if (freeArrows.Count > 0)
        {
            arrow = freeArrows[freeArrows.Count - 1];
            freeArrows.RemoveAt(freeArrows.Count - 1);
        }
        else
        {
            arrow = Instantiate(ArrowPrefab, transform);
        }
        arrow.gameObject.SetActive(true);
        usedArrows.Add(arrow);
        return arrow;
    }

    public void Return(RectTransform arrow)
    {
        arrow.gameObject.SetActive(false);
        usedArrows.Remove(arrow);
        freeArrows.Add(arrow);
    }

    public void ActivityUsedArrows(bool status)
    {
        for (int i = 0; i < usedArrows.Count; i++)
            usedArrows[i].gameObject.SetActive(status);
    }

    public void ClearAll()
    {
        // Runs backwards because Return removes each arrow from usedArrows.
        for (int i = usedArrows.Count - 1; i >= 0; i--)
            Return(usedArrows[i]);
    }
}
