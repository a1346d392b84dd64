/// <summary>
/// Level play states: Play or Win.
/// </summary>
public enum LGState
{
    Play,
    Win
}
