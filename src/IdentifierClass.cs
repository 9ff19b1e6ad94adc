/*
 * Plain data holder pairing an integer ID and type with a name, all hidden from the Inspector.
 */
using System;
using UnityEngine;

public class IdentifierClass
{
    [HideInInspector]
    public int ID;
    [HideInInspector]
    public int Type;
    [HideInInspector]
    public string Name;
}
