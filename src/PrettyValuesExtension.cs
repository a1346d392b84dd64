using System.Globalization;

public static class PrettyValuesExtension
{
    /// <summary>
    /// Short form of a count: 950 stays "950", 1500 gives "1.5K", 2300000 gives "2.3M".
    /// </summary>
    public static string PrettyValues(this int n)
    {
        if (n >= 1000000) return (n / 1000000f).ToString("0.#", CultureInfo.InvariantCulture) + "M";
        if (n >= 1000) return (n / 1000f).ToString("0.#", CultureInfo.InvariantCulture) + "K";
        return n.ToString();
    }
}
