using System;

[Serializable]
public class ShopCloth : TemplateModel
{
    public ClothesKinds Kind;
    /// <summary>
    /// ID and Name are the kind's value and name.
    /// </summary>
    public override void Init()
    {
        ID = (int)Kind;
        Name = Kind.ToString();
    }
}

public enum ClothesKinds
{
    Cap,
    Jacket,
    Jeans,
    Sneakers
}
