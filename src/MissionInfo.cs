/*
 * Holds a serializable mission definition, spawns its prefab through StaticMissionData by inner
 * path, and picks the next part from the part tree.
 */
using UnityEngine;
[System.Serializable]
public class MissionInfo {
    public MissionData Data;
    public StaticMissionData.BindMissionParts[] TreeParts;
    [System.NonSerialized]
    public MissionState State;
    [System.NonSerialized]
    public string Save;
    public bool Repeat;
    public bool ClearForNewVersion;
    public GameObject Create() {
        return UnityEngine.Object.Instantiate<GameObject>(StaticMissionData.Get(Data.InnerPath));
    }
    /// <summary>
    /// A curComplete of -1 yields the first entry's Core; otherwise the first Binder of the
    /// matching Core, else -1.
    /// </summary>
    public int NextPart(int curComplete) {
        if (curComplete == -1) return TreeParts[0].Core;
        // The scan stops at the first entry whose Count is not positive, so such an entry must
        // follow the searched ones.
        for (int i = 0; TreeParts[i].Count > 0; ++i) {
            if (TreeParts[i].Core == curComplete) {
                return TreeParts[i].Binders[0];
            }
        }
        return -1;
    }
}
