using Entitas;
using UnityEngine;

/// <summary>
/// Turns each Fire into one CreateBullet per bullet of the shooter's gun, the i-th after i times
/// the gun's time between bullets, along the shooter's facing turned within the gun's derivation.
/// </summary>
public sealed class FireSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _fires;

    public FireSystem(Contexts contexts)
    {
        _context = contexts.game;
        _fires = _context.GetGroup(GameMatcher.Fire);
    }

    public void Execute()
    {
        foreach (var fire in _fires.GetEntities())
        {
            var shooter = fire.fire.shooter;
            var gun = shooter.equippedGun.value;
            var owner = shooter.isEnemy ? "Enemy" : "Player";
            var facing = shooter.rotation.value * Vector3.forward;
            for (int i = 0; i < gun.bulletsByShoot; i++)
            {
                var turn = Quaternion.Euler(0, Random.Range(-gun.derivation, gun.derivation), 0);
                _context.CreateEntity().AddCreateBullet(i * gun.timeBetweenBullets, shooter.position.value, turn * facing * gun.speed, owner, gun.strength);
            }
            fire.Destroy();
        }
    }
}
