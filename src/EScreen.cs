/// <summary>
/// Five screen identifiers; nothing here gives them behaviour.
/// </summary>
public enum EScreen
{
    Map,
    Game,
    Ability,
    Boxes,
    Report
}
