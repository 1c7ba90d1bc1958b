/*
 * Adds velocity times gameplay time to each position. For example, velocity (0, 0, 20) in a 0.05 s
 * frame at GameSpeed 0.5 moves the entity 0.5 along Z.
 */
using Entitas;

/// <summary>
/// Moves each entity with a velocity.
/// </summary>
public sealed class VelocitySystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _moving;

    public VelocitySystem(Contexts contexts)
    {
        _context = contexts.game;
        _moving = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Velocity, GameMatcher.Position));
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _moving.GetEntities())
        {
            entity.ReplacePosition(entity.position.value + entity.velocity.value * deltaTime);
        }
    }
}
