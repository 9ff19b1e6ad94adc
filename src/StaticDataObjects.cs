/*
 * Builds two lookup tables when the class is first used. Each value of ClothesSubTypes or
 * WeaponsSubTypes maps to an IdentifierClass with that value and its name; for example,
 * Weapons.GetData(1) gives ID 1 and Name Rifles.
 */
using System;
using System.Collections.Generic;

public static class StaticDataObjects
{
    public static readonly StaticDataTable Clothes = new StaticDataTable(typeof(ClothesSubTypes));
    public static readonly StaticDataTable Weapons = new StaticDataTable(typeof(WeaponsSubTypes));

    /// <summary>
    /// Built in code from a subtype enum: ID is each value, Name its name.
    /// </summary>
    public class StaticDataTable
    {
        private Dictionary<int, IdentifierClass> data = new Dictionary<int, IdentifierClass>();

        public StaticDataTable(Type subTypes)
        {
            foreach (int id in Enum.GetValues(subTypes))
                data[id] = new IdentifierClass() { ID = id, Name = Enum.GetName(subTypes, id) };
        }

        public IdentifierClass GetData(int id)
        {
            // An id that is not a value of the enum throws KeyNotFoundException.
            return data[id];
        }
    }
}

public enum ClothesSubTypes
{
    Hats,
    Jackets,
    Trousers,
    Shoes
}

public enum WeaponsSubTypes
{
    Pistols,
    Rifles,
    Shotguns
}
