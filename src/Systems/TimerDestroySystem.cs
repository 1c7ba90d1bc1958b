using Entitas;

/// <summary>
/// Counts each destroy timer down in gameplay time and flags the entity Destroy at zero.
/// </summary>
public sealed class TimerDestroySystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _timers;

    public TimerDestroySystem(Contexts contexts)
    {
        _context = contexts.game;
        _timers = _context.GetGroup(GameMatcher.TimerDestroy);
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _timers.GetEntities())
        {
            float timer = entity.timerDestroy.timer - deltaTime;
            entity.ReplaceTimerDestroy(timer);
            if (timer <= 0) entity.isDestroy = true;
        }
    }
}
