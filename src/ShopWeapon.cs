using System;

[Serializable]
public class ShopWeapon : TemplateModel
{
    public WeaponsKinds Kind;
    /// <summary>
    /// ID and Name are the kind's value and name.
    /// </summary>
    public override void Init()
    {
        ID = (int)Kind;
        Name = Kind.ToString();
    }
}
