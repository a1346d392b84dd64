/// <summary>
/// Static holder of the shared extraLifeReady counter.
/// </summary>
public static class HC
{
    public static int extraLifeReady;

    public static void hcAddGetName(float value, int id)
    {
    }
}
