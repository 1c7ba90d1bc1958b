using Entitas;
using UnityEngine;

/// <summary>
/// Carries each orbiting entity round the centre of the arena at its speed in degrees a second,
/// turning it with it so that it keeps facing the centre.
/// </summary>
public sealed class RotateAroundSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _orbiting;

    public RotateAroundSystem(Contexts contexts)
    {
        _context = contexts.game;
        _orbiting = _context.GetGroup(GameMatcher.AllOf(GameMatcher.RotateAround, GameMatcher.Position, GameMatcher.Rotation));
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _orbiting.GetEntities())
        {
            var turn = Quaternion.Euler(0, entity.rotateAround.speed * deltaTime, 0);
            entity.ReplacePosition(Consts.CENTEROFARENA + turn * (entity.position.value - Consts.CENTEROFARENA));
            entity.ReplaceRotation(turn * entity.rotation.value);
        }
    }
}
