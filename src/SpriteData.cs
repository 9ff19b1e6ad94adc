using UnityEngine;

public class SpriteData : MonoBehaviour
{
    public static SpriteData I;
    public Sprite AdVideoWatch,Restart,BonusCar,Health,Armor, Money,Gems,House;
    public Sprite[] Shops;
    void Awake()
    {
        I = this;
    }
}
