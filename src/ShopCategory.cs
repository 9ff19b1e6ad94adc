/*
 * Two serializable shop categories, one for clothes and one for weapons, that take their ID and
 * name from static data picked by their enum value, then initialize their models.
 */
using System;

[Serializable]
public class ShopClothCategory : TemplateCategory<ShopCloth>
{
    public ClothesSubTypes Category;
    public override void Init()
    {
        // The enum's numeric value is the key passed to GetData.
        IdentifierClass subtype = StaticDataObjects.Clothes.GetData((int)Category);
        ID = subtype.ID;
        Name = subtype.Name;
        // Models are initialized from last to first.
        for (int i = Models.Count - 1; i >= 0; i--)
            Models[i].Init();
    }
}
[Serializable]
public class ShopWeaponCategory : TemplateCategory<ShopWeapon>
{
    public WeaponsSubTypes Category;
    public override void Init()
    {
        IdentifierClass subtype = StaticDataObjects.Weapons.GetData((int)Category);
        ID = subtype.ID;
        Name = subtype.Name;
        for (int i = Models.Count - 1; i >= 0; i--)
            Models[i].Init();
    }
}
