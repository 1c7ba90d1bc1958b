/*
 * The timer ticks in gameplay time, so a GameSpeed below one lengthens the pause that ShootSystem
 * adds. RotateSystem and ShootSystem test only whether the component is there, not its value.
 */
using Entitas;

/// <summary>
/// Counts the player's pause down and takes it away at zero.
/// </summary>
public sealed class PausePlayerRotateSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _paused;

    public PausePlayerRotateSystem(Contexts contexts)
    {
        _context = contexts.game;
        _paused = _context.GetGroup(GameMatcher.PausePlayerRotate);
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _paused.GetEntities())
        {
            float timer = entity.pausePlayerRotate.timer - deltaTime;
            if (timer > 0)
            {
                entity.ReplacePausePlayerRotate(timer);
            }
            else
            {
                // Removing the component, not reaching a zero timer, is what ends the pause.
                entity.RemovePausePlayerRotate();
            }
        }
    }
}
