/// <summary>
/// Lists the Input context's two slots, Tap at 0 and TimerDestroy at 1, with their names and types
/// in the same order and a total of 2.
/// </summary>
public static class InputComponentsLookup {

    public const int Tap = 0;
    public const int TimerDestroy = 1;

    public const int TotalComponents = 2;

    public static readonly string[] componentNames = {
        "Tap",
        "TimerDestroy"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(TapComponent),
        typeof(TimerDestroyComponent)
    };
}
