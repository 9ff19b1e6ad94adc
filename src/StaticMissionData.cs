using UnityEngine;

public static class StaticMissionData
{
    /// <summary>
    /// The mission's prefab, loaded from Resources by its path.
    /// </summary>
    public static GameObject Get(string path)
    {
        return Resources.Load<GameObject>(path);
    }

    [System.Serializable]
    public class BindMissionParts
    {
        public int Core;
        public int Count;
        public int[] Binders;
    }
}
