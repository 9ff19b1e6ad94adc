/*
 * Shows the mission-failed panel, hiding the message text when it is null or empty.
 */
using UnityEngine;
using UnityEngine.UI;
public sealed class UIMissionFailedInfo : IPanelElementUI {
    public Text FailedText;
    public void Set(string text) {
        bool hasText = !string.IsNullOrEmpty(text);
        FailedText.enabled = hasText;
        if (hasText) FailedText.text = text;
        Active(true);
    }
}
