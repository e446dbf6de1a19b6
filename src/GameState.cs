/// <summary>
/// A single static flag marking a shot in the air; EndFlying clears it.
/// </summary>
public static class GameState
{
    public static bool isFlying;

    public static void EndFlying()
    {
        isFlying = false;
    }
}
