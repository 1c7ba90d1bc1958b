using Entitas;
using UnityEngine;

/// <summary>
/// Counts each CreateBullet down in gameplay time; at zero the bullet leaves with a muzzle flash,
/// a fever bullet for the player while the fever is active.
/// </summary>
public sealed class CreateBulletSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _createBullets;

    public CreateBulletSystem(Contexts contexts)
    {
        _context = contexts.game;
        _createBullets = _context.GetGroup(GameMatcher.CreateBullet);
    }

    public void Execute()
    {
        float deltaTime = _context.DeltaTime();
        foreach (var entity in _createBullets.GetEntities())
        {
            var createBullet = entity.createBullet;
            float timer = createBullet.timer - deltaTime;
            if (timer > 0)
            {
                entity.ReplaceCreateBullet(timer, createBullet.position, createBullet.direction, createBullet.owner, createBullet.strength);
                continue;
            }
            bool isFever = createBullet.owner != "Enemy" && _context.fever.active;
            _context.CreateBullet(createBullet.position, createBullet.direction, createBullet.owner, createBullet.strength, isFever);
            _context.CreateFxMuzzleFlash(createBullet.position, Quaternion.identity);
            entity.Destroy();
        }
    }
}
