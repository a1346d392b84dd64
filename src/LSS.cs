/// <summary>
/// Static music mute flag shared through the class.
/// </summary>
public static class LSS
{
    public static bool MuteMusic;
}
