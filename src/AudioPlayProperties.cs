/// <summary>
/// Flags that combine by bitwise or; for example, Three | Loop is 6.
/// </summary>
[System.Flags]
public enum AudioPlayProperties
{
    None = 0,
    Unscale = 1,
    Three = 2,
    Loop = 4
}
