public class EnumDict
{
    /// <summary>
    /// The states a battle goes through: played until a hostage or the player dies.
    /// </summary>
    public enum GameState
    {
        Playing,
        GameOver
    }
}
