/// <summary>
/// A serializable record holding the path a mission is loaded from.
/// </summary>
[System.Serializable]
public class MissionData
{
    public string InnerPath;
}
