using Entitas;
using UnityEngine;

/// <summary>
/// A bullet within Consts.HITDISTANCE of a target hits it: the player's bullets hit enemies and
/// hostages, the enemies' bullets hit the player. The target loses the bullet's strength and
/// bleeds, the bullet goes, and a target left without health is dying.
/// </summary>
public sealed class HitSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _bullets;
    readonly Group<GameEntity> _targets;

    public HitSystem(Contexts contexts)
    {
        _context = contexts.game;
        _bullets = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Bullet, GameMatcher.Position));
        _targets = _context.GetGroup(GameMatcher.AnyOf(GameMatcher.Enemy, GameMatcher.Hostage));
    }

    public void Execute()
    {
        foreach (var bullet in _bullets.GetEntities())
        {
            if (bullet.isDestroy) continue;
            var targets = bullet.property.value == "Enemy" ? new[] { _context.playerEntity } : _targets.GetEntities();
            foreach (var target in targets)
            {
                if (target == null || target.isDiying || target.isDestroy
                    || Vector3.Distance(bullet.position.value, target.position.value) > Consts.HITDISTANCE)
                {
                    continue;
                }
                target.ReplaceHealth(target.health.value - bullet.strength.value);
                _context.CreateFxBlood(target.position.value, target.rotation.value);
                bullet.isDestroy = true;
                if (target.health.value <= 0) target.isDiying = true;
                break;
            }
        }
    }
}
