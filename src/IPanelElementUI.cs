using UnityEngine;

/// <summary>
/// The base of the UI panels: Active shows or hides the panel, then tells Activity's listeners.
/// </summary>
public class IPanelElementUI : MonoBehaviour
{
    public int ID;
    public event System.Action<int, bool> Activity;

    public void Active(bool status)
    {
        gameObject.SetActive(status);
        if (Activity != null)
            Activity(ID, status);
    }
}
