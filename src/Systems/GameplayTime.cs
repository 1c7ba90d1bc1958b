using UnityEngine;

public static class GameplayTime
{
    /// <summary>
    /// This frame's gameplay time: Time.deltaTime times the GameSpeed value, so that the fever
    /// slows every timer and motion alike.
    /// </summary>
    public static float DeltaTime(this GameContext context)
    {
        return Time.deltaTime * context.gameSpeed.value;
    }
}
