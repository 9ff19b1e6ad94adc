/*
 * Serializable weapon stats read from XML elements of the same names. When an element is missing,
 * XmlSerializer leaves the field at the default given here, such as a 3-second reload.
 */
using System;
using System.Xml.Serialization;
[Serializable]
public class XmlWeaponInfo
{
    [XmlElement("MaxCountAmmoInCage")]
    public int MaxCountAmmoInCage;
    [XmlElement("MaxCountAmmo")]
    public int MaxCountAmmo;
    [XmlElement("DamageInOther")]
    public int DamageInOther = 1;
    [XmlElement("DamageInBody")]
    public int DamageInBody = 3;
    [XmlElement("ReloadTime")]
    public float ReloadTime = 3.0f;
    [XmlElement("BetweenShots")]
    public float BetweenShots = 1.0f;
    [XmlElement("WeaponName")]
    public string WeaponName = string.Empty;
}
