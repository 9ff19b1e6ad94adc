/*
 * Holds one static method that takes a string and does nothing with it.
 */
using UnityEngine;

public class AnalyticMessages
{
    public static void OpenInteractiveBulding(string str)
    { }
}
