/// <summary>
/// Two game states: getaward and Pause.
/// </summary>
public enum GameState
{
    getaward,
    Pause
}
