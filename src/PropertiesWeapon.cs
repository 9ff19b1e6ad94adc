/*
 * Marks a weapon object with its kind; four kinds exist.
 */
using UnityEngine;

public class PropertiesWeapon : MonoBehaviour
{
    public WeaponsKinds Type;
}

public enum WeaponsKinds
{
    Pistol,
    Rifle,
    Shotgun,
    Sniper
}
