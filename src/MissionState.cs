/// <summary>
/// Declares no named states, so any value is an unnamed number.
/// </summary>
public enum MissionState
{
}
