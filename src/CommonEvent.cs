using System;

public static class CommonEvent
{
    public static event Action OnNewGameStart, OnBossKill, OnOpenBoxes, OnGameOver, OnGetScrap;

    public static void INVOKE_OnOpenBoxes()
    {
        OnOpenBoxes?.Invoke();
    }

    public static void INVOKE_OnGameOver()
    {
        OnGameOver?.Invoke();
    }

    public static void INVOKE_OnGetScrap()
    {
        OnGetScrap?.Invoke();
    }
}
