using Entitas;
using UnityEngine;

/// <summary>
/// Turns each rotating entity about the Y axis at its speed in degrees a second, unless its
/// rotation is paused.
/// </summary>
public sealed class RotateSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _rotating;

    public RotateSystem(Contexts contexts)
    {
        _context = contexts.game;
        _rotating = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Rotate, GameMatcher.Rotation));
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _rotating.GetEntities())
        {
            if (entity.hasPausePlayerRotate) continue;
            entity.ReplaceRotation(Quaternion.Euler(0, entity.rotate.speed * deltaTime, 0) * entity.rotation.value);
        }
    }
}
