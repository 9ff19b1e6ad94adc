/// <summary>
/// The pause panel: shown means paused.
/// </summary>
public class UIPausePanel : IPanelElementUI
{
    public static UIPausePanel I;

    private void Awake()
    {
        I = this;
    }
}
