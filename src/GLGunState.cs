/// <summary>
/// Gun state type with a single value, Normal.
/// </summary>
public enum GLGunState
{
    Normal
}
