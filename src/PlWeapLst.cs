/*
 * Keeps a scene-set array of weapon components and a dictionary of the weapons the player owns.
 * Init hides every weapon object in the array. BuyWeapon copies the first array entry of a kind
 * into the dictionary unless that kind is already owned. GetWeaponByKind returns the owned weapon
 * of a kind, or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlWeapLst : MonoBehaviour
{
    [Header("Properties weapons: ")]
    public PropertiesWeapon[] PW;
    public Dictionary<int, PropertiesWeapon> PlayerWeapons = new Dictionary<int, PropertiesWeapon>();

    public void Init()
    {
        for (int i = 0; i < PW.Length; i++)
        {
            PW[i].gameObject.SetActive(false);
        }
    }
    public void BuyWeapon(WeaponsKinds weaponKind){
        for (int i = 0; i < PlayerWeapons.Count; i++)
        {
            if(PlayerWeapons[i].Type==weaponKind){
                return;
            }
        }
        for (int i = 0; i < PW.Length; i++)
        {
            if (PW[i].Type == weaponKind)
            {
                // The key is the count before adding, so owned weapons are numbered 0, 1, 2 in
                // purchase order, which lets both lookup loops index the dictionary by i.
                PlayerWeapons.Add(PlayerWeapons.Count, PW[i]);
                return;
            }
        }
    }
    public PropertiesWeapon GetWeaponByKind(WeaponsKinds weaponKind){
        for (int i = 0; i < PlayerWeapons.Count; i++)
        {
            if (PlayerWeapons[i].Type == weaponKind)
            {
                return PlayerWeapons[i];
            }
        }
        return null;
    }
}
