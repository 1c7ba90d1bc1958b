using Entitas;
using UnityEngine;

/// <summary>
/// Lays the laser from the player along its facing, as far as its gun's bullets reach.
/// </summary>
public sealed class LaserSystem : IExecuteSystem
{
    // A bullet's life in seconds, as CreateBullet gives it.
    const float BulletLife = 0.5f;

    readonly GameContext _context;
    readonly Group<GameEntity> _lasers;

    public LaserSystem(Contexts contexts)
    {
        _context = contexts.game;
        _lasers = _context.GetGroup(GameMatcher.LineRenderer);
    }

    public void Execute()
    {
        var player = _context.playerEntity;
        if (player == null) return;
        var origin = player.position.value;
        var destination = origin + player.rotation.value * Vector3.forward * (player.equippedGun.value.speed * BulletLife);
        foreach (var laser in _lasers.GetEntities())
        {
            laser.ReplaceLineRenderer(origin, destination);
        }
    }
}
